/*
 * Stand-in for Unity's UI: a button whose click calls its listeners, and the text of a label or
 * an input field.
 */
using System;

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            Action listeners;

            public void AddListener(Action call)
            {
                listeners += call;
            }

            public void Invoke()
            {
                listeners?.Invoke();
            }
        }
    }

    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class InputField : MonoBehaviour
    {
        public string text = "";
    }
}
