// Stands in for Unity's API: Object, GameObject, Component, Behaviour, MonoBehaviour and its
// coroutines. Unity itself is not rebuilt; Engine.cs runs these objects' frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
#pragma warning disable 660, 661
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object x, Object y)
        {
            return ReferenceEquals(x, y) || (IsNull(x) && IsNull(y));
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        static bool IsNull(Object obj)
        {
            return ReferenceEquals(obj, null) || obj.destroyed;
        }

        public static void Destroy(Object obj)
        {
            if (obj == null)
            {
                return;
            }
            // Destruction is immediate here, unlike Unity, which destroys the object only after
            // the current Update loop.
            obj.destroyed = true;
            if (obj is GameObject gameObject)
            {
                Engine.objects.Remove(gameObject);
                foreach (Component component in gameObject.components)
                {
                    component.destroyed = true;
                }
            }
            if (obj is Component destroyedComponent)
            {
                destroyedComponent.gameObject.components.Remove(destroyedComponent);
            }
        }

        // The target's object stays when a scene is loaded over it.
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject gameObject = target as GameObject ?? ((Component)target).gameObject;
            gameObject.kept = true;
        }
    }
#pragma warning restore 660, 661

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        // In the scene: a scene being loaded is built apart and placed in the scene as a whole.
        internal bool inScene;
        internal bool kept;

        public bool activeSelf { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            if (Engine.building != null)
            {
                Engine.building.Add(this);
            }
            else
            {
                inScene = true;
                Engine.objects.Add(this);
            }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value && inScene)
            {
                Wake();
            }
        }

        internal void Wake()
        {
            foreach (Component component in components.ToArray())
            {
                if (component is MonoBehaviour script)
                {
                    script.Wake();
                }
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            if (inScene && activeSelf && component is MonoBehaviour script)
            {
                script.Wake();
            }
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        const BindingFlags AnyMethod = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        bool awake;
        internal bool started;

        internal void Wake()
        {
            if (!awake)
            {
                awake = true;
                Call("Awake");
            }
        }

        // Runs one of Unity's messages (Awake, Start, Update) where the script has it.
        internal void Call(string message)
        {
            // Only parameterless methods named Awake, Start or Update are ever run; Unity's other
            // messages, such as OnEnable and OnDestroy, are never sent here.
            MethodInfo method = GetType().GetMethod(message, AnyMethod, Type.EmptyTypes);
            if (method != null)
            {
                method.Invoke(this, null);
            }
        }

        public Coroutine StartCoroutine(string methodName)
        {
            Coroutine coroutine = StartCoroutine((IEnumerator)GetType().GetMethod(methodName, AnyMethod).Invoke(this, null));
            coroutine.methodName = methodName;
            return coroutine;
        }

        // Stops this script's coroutines that were started by that method's name.
        public void StopCoroutine(string methodName)
        {
            Engine.coroutines.RemoveAll(coroutine => coroutine.owner == this && coroutine.methodName == methodName);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            Coroutine coroutine = new Coroutine(this, routine);
            Engine.coroutines.Add(coroutine);
            coroutine.Step();
            return coroutine;
        }
    }

    /// <summary>
    /// Runs to its first yield when started, then on in the frames that Engine runs: after
    /// `yield return null` in the next frame, after WaitForSeconds once that much scaled time has
    /// passed.
    /// </summary>
    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        internal string methodName;
        readonly IEnumerator routine;
        double resumeAt;
        int frame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            this.owner = owner;
            this.routine = routine;
        }

        internal bool Due
        {
            get { return resumeAt >= 0 ? Engine.time >= resumeAt : Engine.frameCount > frame; }
        }

        internal void Step()
        {
            if (!routine.MoveNext())
            {
                Engine.coroutines.Remove(this);
                return;
            }
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            // Anything yielded but WaitForSeconds, a started Coroutine too, resumes in the next
            // frame, whereas Unity waits for a yielded Coroutine to finish.
            resumeAt = wait != null ? Engine.time + wait.seconds : -1;
            frame = Engine.frameCount;
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
