/*
 * Hides a prompt until the loader holds a scene ready to activate, then activates that scene on
 * any key or touch.
 */
using UnityEngine;
using UnityEngine.UI;

public class PressAnyKeyToContinue : MonoBehaviour
{
	private Text text;
	public GameObject donus;
	private bool sceneIsReady;
	// Use this for initialization
	void Start ()
	{
		text = GetComponent<Text>();
		text.enabled = false;
		// A stored value of 1 picks the Turkish prompt, and any other value, including unset,
		// picks English.
		if (PlayerPrefs.GetInt("dil") == 1)
		{
			text.text = "BAŞLAMAK İÇİN DOKUNUN.!";
		}
		else
		{
			text.text = "TOUCH TO START.!";
		}
		Time.timeScale = 1;
		DPLoadScreen.Instance.OnStartWaitingEventToActivateScene += (() =>
		{
			text.enabled = true;
			sceneIsReady = true;
			donus.SetActive(true);
		});	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (sceneIsReady)
		{

			donus.SetActive(false);

		}
		if (sceneIsReady && Input.anyKeyDown) 
		{
			DPLoadScreen.Instance.ActivateScene();
		}
	}
}
