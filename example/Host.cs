// The host: starts the game in its first scene and turns the player's commands into clicks, keys,
// typing, touches and frames, through the stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Example
{
    public static class Host
    {
        private static bool loaded;

        /// <summary>A new game: every object goes, and the first scene loads and runs two frames, so that
        /// the countdown, which the timer writes from its second frame on, shows.</summary>
        public static void Start()
        {
            Engine.Reset();
            Engine.SceneBuilder = scene =>
            {
                loaded = true;
                Scenes.Build(scene);
            };
            Load("SvetZunajFinal");
            Frame();
        }

        /// <summary>Loads a scene at once, as the game's own LoadScene would, and runs its first frame.</summary>
        public static void Load(string scene)
        {
            Engine.Load(scene);
            Shown();
        }

        /// <summary>Carries out one command line; each is followed by one frame.</summary>
        public static void Command(string line)
        {
            string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
            string argument = words.Length > 1 ? words[1] : "";
            string[] parts = argument.Split(' ');
            switch (words.FirstOrDefault())
            {
                case "click":
                    Click(argument);
                    break;
                case "press" when Enum.TryParse(argument, out KeyCode pressed):
                    Engine.KeyDown(pressed);
                    Frame();
                    Engine.KeyUp(pressed);
                    break;
                case "hold" when parts.Length == 2 && Enum.TryParse(parts[0], out KeyCode held) && Seconds(parts[1]) is float seconds:
                    Engine.KeyDown(held);
                    Wait(seconds);
                    Engine.KeyUp(held);
                    break;
                case "type":
                    Engine.Type(argument);
                    break;
                case "enter":
                    Touch(argument, "OnTriggerEnter2D");
                    break;
                case "exit":
                    Touch(argument, "OnTriggerExit2D");
                    break;
                case "land":
                    Touch(argument, "OnCollisionEnter2D");
                    break;
                case "wait" when Seconds(argument) is float waited:
                    Wait(waited);
                    Shown();
                    return;
                case "look":
                    foreach (string shown in Look())
                        Console.WriteLine(shown);
                    break;
                default:
                    Console.WriteLine("unknown command: " + line);
                    return;
            }
            Frame();
            Shown();
        }

        private static void Frame()
        {
            loaded = false;
            Engine.Frame();
        }

        // A scene that the last frame loaded runs its first frame, so that it shows before the next command.
        private static void Shown()
        {
            if (loaded)
                Frame();
        }

        /// <summary>A click: a Button's onClick, else OnMouseDown when the object has a collider.</summary>
        private static void Click(string name)
        {
            GameObject go = Find(name);
            if (go == null)
                return;
            if (go.GetComponent<Button>() is Button button)
                button.onClick.Invoke();
            else if (go.GetComponent<Collider2D>() != null)
                Engine.Send(go, "OnMouseDown");
        }

        // The Player touches the object: both get the message, each with the other's collider.
        private static void Touch(string name, string message)
        {
            GameObject player = Find("Player");
            GameObject other = Find(name);
            if (player == null || other == null)
                return;
            bool collision = message == "OnCollisionEnter2D";
            Engine.Send(player, message, collision ? new Collision2D(other) : other.GetComponent<Collider2D>());
            Engine.Send(other, message, collision ? new Collision2D(player) : player.GetComponent<Collider2D>());
        }

        public static void Wait(float seconds)
        {
            for (int i = 0; i < Math.Round(seconds / Engine.FrameLength); i++)
                Frame();
        }

        /// <summary>One line for each live object: its name and what shows of it.</summary>
        public static IEnumerable<string> Look()
        {
            foreach (GameObject go in Engine.Objects)
            {
                string line = go.name;
                if (go.GetComponent<SpriteRenderer>() is SpriteRenderer renderer)
                    line += renderer.enabled ? " sprite=" + renderer.sprite?.name : " hidden";
                if (go.GetComponent<Text>() is Text text)
                    line += " text=\"" + text.text + "\"";
                if (go.GetComponent<InputField>() is InputField field)
                    line += " input=\"" + field.text + "\"" + (field.isFocused ? "*" : "");
                if (go.GetComponent<AudioSource>() is AudioSource source && source.isPlaying)
                    line += " playing=" + source.clip.name;
                Vector3 p = go.transform.position;
                if (p.x != 0 || p.y != 0 || p.z != 0)
                    line += string.Format(CultureInfo.InvariantCulture, " pos=({0:0.##}, {1:0.##}, {2:0.##})", p.x, p.y, p.z);
                if (go.transform.rotation.eulerAngles.z != 0)
                    line += string.Format(CultureInfo.InvariantCulture, " rot={0:0.##}", go.transform.rotation.eulerAngles.z);
                yield return line;
            }
        }

        private static GameObject Find(string name)
        {
            GameObject go = GameObject.Find(name);
            if (go == null)
                Console.WriteLine("no object " + name);
            return go;
        }

        private static float? Seconds(string text) =>
            float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds) ? seconds : null;
    }
}
