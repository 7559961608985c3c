// Stand-in for Unity's UI (UnityEngine.UI) and its UnityEngine.EventSystems namespace: only what the
// project's scripts use. It is not the engine.
using System;

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; }

        // There are no fonts here: a plain figure of ten units a character.
        public float preferredWidth { get { return (text ?? string.Empty).Length * 10f; } }
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite { get; set; }
    }

    public class Button : MonoBehaviour
    {
        public readonly ClickEvent onClick = new ClickEvent();

        public class ClickEvent
        {
            private Action mCalls;

            public void AddListener(Action call)
            {
                mCalls += call;
            }

            public void RemoveListener(Action call)
            {
                mCalls -= call;
            }

            // A tap.
            public void Invoke()
            {
                if (mCalls != null)
                    mCalls();
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
    // Imported by the chat emoji item and never called.
    public class EventSystem : MonoBehaviour { }
}
