// Stand-in for the Unity engine's UI (UnityEngine.UI): the texts, buttons, images and input fields
// that src/ reads and writes. Nothing is drawn; the host's show command prints them.
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public override string ToString() => "text=" + text;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
        public override string ToString() => "interactable=" + interactable;
    }

    public class Image : Behaviour
    {
        float fill = 1f;
        public Color color = Color.white;

        /// <summary>Kept in 0..1.</summary>
        public float fillAmount
        {
            get => fill;
            set => fill = Math.Clamp(value, 0f, 1f);
        }

        public override string ToString() => "fillAmount=" + fill.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + ", color=" + color;
    }

    public class InputField : Behaviour
    {
        public string text = "";
    }
}
