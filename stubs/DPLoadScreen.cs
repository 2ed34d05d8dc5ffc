// Replaces the DPLoadScreen loading-screen asset, which can't be had: a small working loader
// written from the game's calls alone, on the Unity stand-in. It puts a load-screen scene in place,
// loads the level behind it and reports Progress, or loads a level into the current scene.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class DPLoadScreen : MonoBehaviour
{
    static DPLoadScreen instance;
    // Puts the level that waits for a key in place of the load screen.
    Action activate;

    public event Action OnStartWaitingEventToActivateScene;
    public event Action OnStartLoadEventAddictive;
    public event Action OnEndLoadEventAddictive;

    /// <summary>0 from the start of a load until the level is loaded, then 1.</summary>
    public float Progress { get; private set; }

    public static DPLoadScreen Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject loader = new GameObject("DPLoadScreen");
                DontDestroyOnLoad(loader);
                instance = loader.AddComponent<DPLoadScreen>();
            }
            return instance;
        }
    }

    public void LoadLevel(string level, bool waitForKey, string loadScreen)
    {
        Progress = 0;
        Application.LoadLevel(loadScreen);
        StartCoroutine(Load(level, waitForKey, false));
    }

    public void LoadLevelAddictive(string level)
    {
        Progress = 0;
        if (OnStartLoadEventAddictive != null)
        {
            OnStartLoadEventAddictive();
        }
        StartCoroutine(Load(level, false, true));
    }

    public void ActivateScene()
    {
        if (activate != null)
        {
            Action waiting = activate;
            activate = null;
            waiting();
        }
    }

    IEnumerator Load(string level, bool waitForKey, bool additive)
    {
        // The current scene runs a frame before the level is loaded.
        yield return null;
        List<GameObject> loaded = Engine.Build(level);
        Progress = 1;
        if (waitForKey)
        {
            activate = () => Engine.Place(level, loaded, false);
            if (OnStartWaitingEventToActivateScene != null)
            {
                OnStartWaitingEventToActivateScene();
            }
            yield break;
        }
        Engine.Place(level, loaded, additive);
        if (additive && OnEndLoadEventAddictive != null)
        {
            OnEndLoadEventAddictive();
        }
    }
}
