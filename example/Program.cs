// The start: plays the host's part. It registers the scenes, loads "MainMenu" and runs frames as
// it reads commands from standard input, one a line:
//   tap X Y      one frame with the pointer pressed at (X, Y), then it is released
//   hold X Y N   N frames with the pointer held at (X, Y)
//   key NAME N   N frames with the key held (Escape, LeftArrow, RightArrow)
//   wait N       N frames with no input
//   show         the scene, its active objects (with their Image's color, their sprite and
//                whether it is hidden), the ad banner, its texts and the stored prefs
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Scenes.Register();
        SceneManager.sceneLoaded += name => Console.WriteLine("scene: " + name);
        Application.LoadLevel("MainMenu");
        Frames(2);
        string line;
        while (!Application.quitCalled && (line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            try
            {
                Run(words);
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
            {
                Console.WriteLine("not a command: " + line);
            }
        }
        if (Application.quitCalled) Console.WriteLine("quit");
    }

    static void Run(string[] words)
    {
        if (words.Length == 0) return;
        switch (words[0])
        {
            case "tap":
                Input.Press(Number(words[1]), Number(words[2]));
                Frames(1);
                Input.Release();
                break;
            case "hold":
                Input.Press(Number(words[1]), Number(words[2]));
                Frames(int.Parse(words[3]));
                Input.Release();
                break;
            case "key":
                KeyCode key = Enum.Parse<KeyCode>(words[1]);
                Input.Hold(key, true);
                Frames(int.Parse(words[2]));
                Input.Hold(key, false);
                break;
            case "wait":
                Frames(int.Parse(words[1]));
                break;
            case "show":
                Show();
                break;
            default:
                throw new FormatException();
        }
    }

    static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

    static void Frames(int count)
    {
        for (int i = 0; i < count && !Application.quitCalled; i++) Engine.Frame();
    }

    static void Show()
    {
        Console.WriteLine("in scene " + Application.loadedLevelName + ":");
        var active = Engine.Active().ToList();
        foreach (GameObject o in active)
        {
            Image image = o.GetComponent<Image>();
            string color = image == null ? "" : string.Format(CultureInfo.InvariantCulture, ", color {0} {1} {2} {3}", image.color.r, image.color.g, image.color.b, image.color.a);
            SpriteRenderer look = o.GetComponent<SpriteRenderer>();
            if (look != null && look.sprite != null) color += ", sprite " + look.sprite.name;
            if (look != null && look.color.a == 0) color += ", hidden";
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  object {0} [{1}] at {2:0.##} {3:0.##}{4}", o.name, o.tag, o.transform.position.x, o.transform.position.y, color));
        }
        Console.WriteLine("  banner " + (AdmobVNTIS.bannerShown ? "shown" : "hidden"));
        foreach (Text text in active.Select(o => o.GetComponent<Text>()).Where(t => t != null))
            Console.WriteLine("  text " + text.name + ": " + text.text);
        foreach (var pref in PlayerPrefs.stored)
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  pref {0} = {1}", pref.Key, pref.Value));
    }
}
