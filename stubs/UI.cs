// Stand-in for Unity's UI package (UnityEngine.UI): the widgets that the game's scripts use.
using System;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        event Action calls;

        public void AddListener(Action call) => calls += call;

        // The host's click.
        public void Invoke() => calls?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class Image : MonoBehaviour
    {
        public Color color = Color.white;
        public float fillAmount = 1f;
    }

    public class Slider : MonoBehaviour { }

    public class Text : MonoBehaviour
    {
        public string text;
    }
}
