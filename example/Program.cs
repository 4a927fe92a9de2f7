// The host's part, as Unity plays it: loads the first scene and turns typed commands into play.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        // Load looks the name up in Engine.scenes, so the builders must be registered first; an
        // unknown name would throw there.
        Scenes.Register();
        Engine.Load("ralvibex_mainMenuScene");
        string line;
        // The loop ends when a script calls Application.Quit, which sets Engine.quit, or when
        // input runs out and ReadLine returns null.
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            // A count of 2 keeps a name with spaces whole: "tap Player(Clone)" gives the command
            // and the name, and an empty line gives one empty word, which the last branch skips.
            string[] words = line.Trim().Split(' ', 2);
            string argument = words.Length > 1 ? words[1].Trim() : "";
            if (words[0] == "tap")
            {
                // Find sees only active scene objects, so a hidden object or a prefab is reported
                // as missing.
                GameObject target = GameObject.Find(argument);
                if (target == null) Console.WriteLine("no active object " + argument);
                else Engine.Tap(target);
            }
            else if (words[0] == "wait" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
                Engine.Wait(seconds);
            else if (words[0] == "show")
                Show();
            else if (words[0] != "")
                Console.WriteLine("commands: tap NAME, wait SECONDS, show");
        }
    }

    // each active object with its position and text, then the prefs
    static void Show()
    {
        foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy))
        {
            TextMesh text = (TextMesh)o.GetComponent(typeof(TextMesh));
            // Positions print with at most two decimals in the invariant culture, and newlines in
            // a text are escaped so each object stays on one line.
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0} {1:0.##} {2:0.##}", o.name, o.transform.position.x, o.transform.position.y)
                + (text == null ? "" : " \"" + text.text.Replace("\n", "\\n") + "\""));
        }
        // PlayerPrefs.values is a SortedDictionary, so the prefs print in key order.
        Console.WriteLine("prefs" + string.Concat(PlayerPrefs.values.Select(p => " " + p.Key + "=" + p.Value)));
    }
}
