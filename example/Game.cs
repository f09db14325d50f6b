// The host's part: starts a run in a scene, routes button presses, the back key and head turns,
// moves time on, places objects and shows the screen as text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Game
{
    public const string Help =
        "click NAME       press a button of the current scene\n" +
        "back             press and release the back key\n" +
        "wait SECONDS     run frames for that much unscaled time\n" +
        "look DEGREES     set the yaw the headset reports\n" +
        "put NAME X Y Z   place an object\n" +
        "show             print the screen\n" +
        "help             list the commands\n" +
        "quit             end the session";

    /// <summary>Starts a new run of the program in the scene, MainMenu unless another is named, and runs its first frame.</summary>
    public static void Start(string scene = "MainMenu")
    {
        // Register adds the scenes only on its first call, so a later Start reuses the scene table
        // it already built.
        Scenes.Register();
        Host.NewRun();
        // A new manager for each run clears the banner and native-ad state that show reports.
        AdsManager.Instance = new AdsManager();
        VRCamera.headsetYaw = 0;
        Host.LoadScene(scene);
        Host.Frame();
    }

    public static bool Click(string name)
    {
        Tuple<GameObject, Action> button;
        // The table holds every button of the current scene, including buttons on inactive panels,
        // and loses them when another scene loads.
        if (!Scenes.buttons.TryGetValue(name, out button))
        {
            Console.WriteLine("no button '" + name + "' in " + Host.sceneName);
            return false;
        }
        // The button is selected first, so a handler that reads currentSelectedGameObject sees the
        // button being pressed.
        EventSystem.current.currentSelectedGameObject = button.Item1;
        button.Item2();
        return true;
    }

    public static void Back()
    {
        // The key is down for one frame and up on the next, so a script that polls it each frame
        // sees both the press and the release.
        Host.PressKey(KeyCode.Escape);
        Host.Frame();
        Host.ReleaseKey(KeyCode.Escape);
        Host.Frame();
    }

    public static void Wait(float seconds)
    {
        // The frame count is seconds divided by FrameTime, rounded to the nearest whole count.
        // With a FrameTime of 0.02, wait 1 runs 50 frames, while wait 0.005 and any negative wait
        // run none.
        for (int frames = (int)Math.Round(seconds / Host.FrameTime); frames > 0; frames--)
            Host.Frame();
    }

    public static void Look(float degrees)
    {
        // Only the yaw is stored and no frame runs here, so scripts see it on the next frame that
        // wait or back runs.
        VRCamera.headsetYaw = degrees;
    }

    public static bool Put(string name, Vector3 position)
    {
        // Find gives the first active object of that name, so an inactive object can't be placed.
        GameObject target = GameObject.Find(name);
        if (target == null)
        {
            Console.WriteLine("no object '" + name + "' on screen");
            return false;
        }
        target.transform.position = position;
        return true;
    }

    public static string Show()
    {
        StringBuilder screen = new StringBuilder("scene: " + Host.sceneName + "\n");
        List<GameObject> shown = Host.ActiveObjects.ToList();
        // Only roots start a tree; every other object is printed under its parent, two spaces
        // deeper per level.
        foreach (GameObject root in shown.Where(o => o.transform.parent == null))
            ShowObject(screen, shown, root, 1);
        screen.Append("time scale ").Append(Time.timeScale.ToString(CultureInfo.InvariantCulture))
            .Append(", listener volume ").Append(AudioListener.volume.ToString(CultureInfo.InvariantCulture)).Append('\n');
        // Prefs are sorted by key, so the line doesn't depend on the order they were set in.
        screen.Append("PlayerPrefs: ").Append(string.Join(", ", Host.Prefs.OrderBy(p => p.Key).Select(p => p.Key + "=" + p.Value))).Append('\n');
        screen.Append("ads on screen: banner ").Append(AdsManager.Instance.bannerShown ? "shown" : "hidden")
            .Append(", native ").Append(AdsManager.Instance.nativeAdsShown.Count == 0 ? "none" : string.Join(" ", AdsManager.Instance.nativeAdsShown));
        return screen.ToString();
    }

    static void ShowObject(StringBuilder screen, List<GameObject> shown, GameObject item, int depth)
    {
        screen.Append(new string(' ', 2 * depth)).Append(item.name);
        Text text = item.GetComponent<Text>();
        if (text != null)
            screen.Append(" \"").Append(text.text).Append('"');
        Image image = item.GetComponent<Image>();
        if (image != null)
            screen.Append(image.sprite != null ? " sprite " + image.sprite.name : " fill " + image.fillAmount.ToString("0.00", CultureInfo.InvariantCulture));
        AudioSource audio = item.GetComponent<AudioSource>();
        if (audio != null && audio.isPlaying)
            screen.Append(" (playing)");
        if (item.GetComponent<Collider>() != null)
            screen.Append(" at ").Append(item.transform.position);
        screen.Append('\n');
        foreach (GameObject child in shown.Where(o => o.transform.parent == item.transform))
            ShowObject(screen, shown, child, depth + 1);
    }

    /// <summary>Runs one command line; returns false on quit.</summary>
    public static bool Run(string line)
    {
        string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return true;
        // rest is everything after the command word with its inner spacing kept, so click can take
        // a name that contains spaces.
        string rest = line.Trim().Substring(words[0].Length).Trim();
        try
        {
            switch (words[0])
            {
                case "click": Click(rest); break;
                case "back": Back(); break;
                // Without a number, words[1] throws IndexOutOfRangeException, and a bad number
                // throws FormatException; both are caught below.
                case "wait": Wait(Number(words[1])); break;
                case "look": Look(Number(words[1])); break;
                case "put":
                    int n = words.Length;
                    // The last three words are x, y and z, and the words between put and them form
                    // the name, rejoined with single spaces. So put mine1 0 0 25 has n 5 and name
                    // mine1, while put 1 2 3 gives an empty name.
                    Put(string.Join(" ", words.Skip(1).Take(n - 4)), new Vector3(Number(words[n - 3]), Number(words[n - 2]), Number(words[n - 1])));
                    break;
                case "show": Console.WriteLine(Show()); break;
                case "help": Console.WriteLine(Help); break;
                case "quit": return false;
                default: Console.WriteLine("unknown command '" + words[0] + "'; try help"); break;
            }
        }
        catch (IndexOutOfRangeException)
        {
            Console.WriteLine("missing argument; try help");
        }
        catch (FormatException)
        {
            Console.WriteLine("not a number; try help");
        }
        return true;
    }

    static float Number(string word)
    {
        // The invariant culture makes the dot the decimal separator whatever the machine's locale.
        return float.Parse(word, CultureInfo.InvariantCulture);
    }
}
