// The host: stands where the engine's player would, loads the first scene, runs frames on the
// simulated clock and turns typed lines into input. Commands:
//   click <path>            click the object at that path (root/child/...)
//   drag <path> x1 y1 x2 y2 drag it between two screen points
//   key <KeyCode>           press a key for one frame (Escape, R ...)
//   wait <seconds>          let time pass
//   tree [path]             print the objects with their texts, sprites and active flags
//   show <path>             print one object and its components
//   quit
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

static class Program
{
    static int Main(string[] args)
    {
        Application.identifier = args.Length > 0 ? args[0] : "";
        Application.platform = RuntimePlatform.LinuxPlayer;
        new GameObject("GameStart").AddComponent<GameStart>();
        Host.Frame();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) continue;
            try
            {
                switch (w[0])
                {
                    case "click":
                        Console.WriteLine(Host.Click(Host.FindPath(w[1])) ? "clicked " + w[1] : "not clickable: " + w[1]);
                        Host.Frame();
                        break;
                    case "drag":
                        float[] p = w.Skip(2).Take(4).Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
                        Console.WriteLine(Host.Drag(Host.FindPath(w[1]), new Vector2(p[0], p[1]), new Vector2(p[2], p[3])) ? "dragged " + w[1] : "not draggable: " + w[1]);
                        Host.Frame();
                        break;
                    case "key":
                        Host.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
                        Host.Frame();
                        break;
                    case "wait":
                        Host.Advance(float.Parse(w[1], CultureInfo.InvariantCulture));
                        break;
                    case "tree":
                        foreach (GameObject root in w.Length > 1 ? new[] { Host.FindPath(w[1]) } : Host.Roots().ToArray())
                            Print(root.transform, 0, true);
                        break;
                    case "show":
                        Print(Host.FindPath(w[1]).transform, 0, false);
                        break;
                    case "quit":
                        return 0;
                    default:
                        Console.WriteLine("unknown command: " + w[0]);
                        break;
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + e.Message);
            }
        }
        return 0;
    }

    static void Print(Transform t, int depth, bool children)
    {
        GameObject go = t.gameObject;
        string text = go.GetComponent<Text>() is Text tx ? " text=\"" + tx.text + "\"" : "";
        string sprite = go.GetComponent<Image>() is Image im && im.sprite != null ? " sprite=" + im.sprite.name : "";
        string comps = children ? "" : " [" + string.Join(", ", go.GetComponents<Component>().Select(c => c.GetType().Name)) + "]";
        Console.WriteLine(new string(' ', depth * 2) + go.name + (go.activeSelf ? "" : " (inactive)") + text + sprite + comps);
        if (children)
            foreach (Transform c in t) Print(c, depth + 1, true);
    }
}
