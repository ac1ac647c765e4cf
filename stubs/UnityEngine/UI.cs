// Stand-in for the Unity engine (not Unity): the UI components that the scenes use.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class InputField : Component
    {
        // The one field that typing goes to.
        internal static InputField selected;
        private string value = "";
        public Text textComponent;

        public string text
        {
            get => value;
            set
            {
                this.value = value ?? "";
                if (textComponent != null)
                    textComponent.text = this.value;
            }
        }

        public bool isFocused => selected == this;

        public void Select() => selected = this;
    }

    public class Button : Component
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            private readonly List<Action> calls = new List<Action>();

            public void AddListener(Action call) => calls.Add(call);

            public void Invoke()
            {
                foreach (Action call in calls)
                {
                    try
                    {
                        call();
                    }
                    catch (Exception e)
                    {
                        Engine.Report(e);
                    }
                }
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Engine.RequestLoad(sceneName);

        public static Scene GetActiveScene() => new Scene { name = Engine.activeScene };
    }
}
