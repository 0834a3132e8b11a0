using System;
using System.Threading;
using UnityEngine;

namespace Host
{
    /// <summary>
    /// Starts the game as the engine does: the scene table, then the first scene's object with
    /// AppRoot on it, then frames.
    /// </summary>
    public static class Boot
    {
        static bool started;

        public static void Start()
        {
            if (started)
            {
                return;
            }
            started = true;
            Scenes.Register();
            PcServer.Start();
            Web.WebServer.Start();
            new GameObject("AppRoot").AddComponent(Scenes.Find("AppRoot"));
            EngineHost.Frames(30);
        }
    }

    /// <summary>
    /// Reads commands on standard input, one a line: click, type, show, frames, quit.
    /// </summary>
    public static class Program
    {
        const int FramesAfterInput = 30;

        public static int Main(string[] args)
        {
            Boot.Start();
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] words = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0)
                {
                    continue;
                }
                switch (words[0])
                {
                    case "quit":
                        // The network threads of the game are not background threads.
                        Environment.Exit(0);
                        break;
                    case "show":
                        Console.Write(EngineHost.Describe());
                        break;
                    case "frames":
                        Frames(words.Length > 1 ? int.Parse(words[1]) : 1);
                        break;
                    case "click":
                        // The path is the rest of the line: object names may hold spaces.
                        GameObject target = FindOrSay(new[] { words[0], line.Trim().Substring(words[0].Length).Trim() });
                        if (target != null)
                        {
                            // The touched object, which the board reads the tapped point from.
                            UICamera.selectedObject = target;
                            UICamera.hoveredObject = target;
                            // A board point is pressed and released as a finger would: the
                            // put-stone views read the press and cast their ray at it.
                            if (target.layer == LayerMask.NameToLayer("Board"))
                            {
                                Input.Tap(target);
                            }
                            target.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
                            Frames(FramesAfterInput);
                        }
                        break;
                    case "submit":
                        // The return key in an input field.
                        GameObject input = FindOrSay(words);
                        if (input != null)
                        {
                            input.GetComponent<UIInput>().Submit();
                            Frames(FramesAfterInput);
                        }
                        break;
                    case "back":
                        // The phone's back key.
                        Input.Back();
                        Frames(FramesAfterInput);
                        break;
                    case "type":
                        GameObject field = FindOrSay(words);
                        if (field != null)
                        {
                            field.GetComponent<UIInput>().value = words.Length > 2 ? words[2] : string.Empty;
                            Frames(FramesAfterInput);
                        }
                        break;
                    default:
                        Console.WriteLine("commands: click <path> | type <path> <text> | submit <path> | back | show | frames <n> | quit");
                        break;
                }
            }
            Environment.Exit(0);
            return 0;
        }

        // The frames of the input's answer. A frame costs no time on the engine's clock, but the
        // servers answer on their own threads, so each frame leaves them a moment of real time.
        static void Frames(int count)
        {
            for (int i = 0; i < count; i++)
            {
                EngineHost.Frame();
                Thread.Sleep(2);
            }
        }

        static GameObject FindOrSay(string[] words)
        {
            GameObject go = words.Length > 1 ? EngineHost.Find(words[1]) : null;
            if (go == null)
            {
                Console.WriteLine("no object " + (words.Length > 1 ? words[1] : string.Empty));
            }
            else if (!go.activeInHierarchy)
            {
                // The engine delivers a touch only to what is shown.
                Console.WriteLine("hidden object " + words[1]);
                return null;
            }
            return go;
        }
    }
}
