// Stand-in for Unity's UI (UnityEngine.UI and UnityEngine.EventSystems): texts, images and buttons
// hold what they are given; nothing is drawn. A click reaches a button through Engine.Click.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = string.Empty;
        public Color color;
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        // The button's own Image, as Unity sets it when the two share an object.
        public Image image
        {
            get { return GetComponent<Image>(); }
        }

        public class ButtonClickedEvent
        {
            private readonly List<Action> aListeners = new List<Action>();

            public void AddListener(Action call)
            {
                aListeners.Add(call);
            }

            public void Invoke()
            {
                foreach (Action actListener in aListeners)
                {
                    actListener();
                }
            }
        }
    }
}

namespace UnityEngine.EventSystems
{
}
