// Stand-in for the engine's UI (UnityEngine.UI): there is no screen, so each change of a Text is
// written to the console as "NAME: text".
using System;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        string texto = "";
        public Color color = Color.black;

        public string text
        {
            get => texto;
            set
            {
                if (texto == value) return;
                texto = value;
                Console.WriteLine(name + ": " + value);
            }
        }
    }

    public class Button : Behaviour
    {
        public bool interactable = true;

        public bool IsInteractable() => interactable;
    }
}
