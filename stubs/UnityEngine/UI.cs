// Stands in for Unity's API: the UI components Text, Image, Button and Slider, and the UnityEvent
// that a Slider raises. Nothing is drawn; each keeps its state.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }
    }

    public class Image : Behaviour
    {
        public Sprite overrideSprite { get; set; }
    }

    public class Button : Behaviour
    {
        public bool interactable { get; set; } = true;

        // The Image on the button's own object.
        public Image image
        {
            get { return GetComponent<Image>(); }
        }
    }

    public class Slider : Behaviour
    {
        float current;

        public Events.UnityEvent<float> onValueChanged = new Events.UnityEvent<float>();

        // Raises onValueChanged when the value changes.
        public float value
        {
            get { return current; }
            set
            {
                if (current != value)
                {
                    current = value;
                    onValueChanged.Invoke(value);
                }
            }
        }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent<T0>
    {
        readonly List<Action<T0>> listeners = new List<Action<T0>>();

        public void AddListener(Action<T0> call)
        {
            listeners.Add(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (Action<T0> listener in listeners)
            {
                listener(arg0);
            }
        }
    }
}
