// Stands in for Unity's API: Color, Material, Sprite, AudioClip and the components Light,
// AudioSource and Animator. Nothing is drawn or played; each keeps what it was last given.
using System.Globalization;

namespace UnityEngine
{
    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            a = 1;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    public class Material : Object
    {
        public Color color { get; set; }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class Light : Behaviour
    {
        public Color color { get; set; }
    }

    public class AudioSource : Behaviour
    {
        internal AudioClip played;

        public float volume { get; set; } = 1;

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            played = clip;
        }
    }

    public class Animator : Behaviour
    {
        internal string state;

        public void Play(string stateName)
        {
            state = stateName;
        }
    }
}
