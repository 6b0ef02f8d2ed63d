// The start: builds the main menu scene as Unity's editor would, then runs it from lines on standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Keeps the built scene in static fields so each later Do call can reach it; Build must run before
/// Do, and calling Build again starts a fresh scene.
/// </summary>
public static class Program
{
    public static MainMenu Menu;
    static UnsufficentCoinsForPlayerselection CoinsForPlayer;
    static UnsufficentCoinsMenu CoinsMenu;
    public static CanvasRenderer Background;
    /// <summary>
    /// Holds the objects made through New, in creation order; the state line's active list names
    /// those whose activeSelf is true, so objects made with new GameObject directly never appear
    /// there.
    /// </summary>
    static List<GameObject> wired = new List<GameObject>();

    static GameObject New(string name, bool active)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(active);
        wired.Add(gameObject);
        return gameObject;
    }

    public static void Build()
    {
        // Reset comes first, so scripts, coroutines and time from an earlier Build do not run on
        // into this scene.
        Engine.Reset();
        wired.Clear();
        MainMenuScreens.currentScreen = MainMenuScreens.MenuScreens.mainMenu;
        Menu = new GameObject("MainMenu").AddComponent<MainMenu>();
        // Each public GameObject field of MainMenu gets its own object named after the field; only
        // PlayerSelectionmenuParent and PlayerGroup start hidden.
        foreach (var field in typeof(MainMenu).GetFields().Where(field => field.FieldType == typeof(GameObject)))
            field.SetValue(Menu, New(field.Name, field.Name != "PlayerSelectionmenuParent" && field.Name != "PlayerGroup"));
        CoinsForPlayer = new GameObject("UnsufficentCoinsForPlayerselection").AddComponent<UnsufficentCoinsForPlayerselection>();
        CoinsMenu = new GameObject("UnsufficentCoinsMenu").AddComponent<UnsufficentCoinsMenu>();
        CoinsForPlayer.InAppMenuParent = CoinsMenu.InAppMenuParent = New("InAppMenuParent", false);
        // With Gif's default FrameTime of 0.5, the four frames take the intro to t = 2 before
        // Animbool is set.
        new GameObject("Gif").AddComponent<Gif>().Frames = Enumerable.Range(1, 4).Select(i => New("Frame" + i, false)).ToArray();
        new GameObject("SoundController").AddComponent<SoundController>().ClickSound = new GameObject("Click").AddComponent<AudioSource>();
        new GameObject("AllAdsScript").AddComponent<AllAdsScript>();
        GameObject background = new GameObject("Background");
        // One object carries both the slider script and its renderer, and Background keeps the
        // renderer for the state line.
        background.AddComponent<BackSliderEffect>().rend = Background = background.AddComponent<CanvasRenderer>();
        Engine.Frame(0); // Unity's first frame, at time 0, runs every Start.
    }

    // Carries out one input line and returns the line of state after it.
    public static string Do(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // wait turns seconds into frames at 60 per second, rounded, so 1.9 gives 114 frames, and
        // stops once the app quits; key holds the key for one frame; click calls the named popup's
        // handler with the third word; any other first word only reports the state.
        if (words[0] == "wait")
            for (int frames = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) * 60); frames > 0 && !Engine.quit; frames--)
                Engine.Frame(1f / 60);
        else if (words[0] == "key")
            Engine.Frame(1f / 60, Enum.Parse<KeyCode>(words[1]));
        else if (words[0] == "click")
            (words[1] switch
            {
                "MainMenu" => Menu.OnButtunClick,
                "UnsufficentCoinsForPlayerselection" => CoinsForPlayer.OnButtonClick,
                "UnsufficentCoinsMenu" => (Action<string>)CoinsMenu.OnButtonClick,
                _ => throw new ArgumentException("no such screen: " + words[1]),
            })(words[2]);
        // Every number prints with two decimals in the invariant culture, so the line reads the
        // same under any locale.
        return FormattableString.Invariant($"t={Time.time:0.00} screen={MainMenuScreens.currentScreen} active={string.Join(",", wired.Where(o => o.activeSelf).Select(o => o.name))} title={Menu.TitleImg.transform.localScale.x:0.00} offset={Background.GetMaterial().GetTextureOffset("_MainTex").x:0.00}");
    }

    public static void Main()
    {
        Build();
        for (string line; !Engine.quit && (line = Console.ReadLine()) != null;)
            Console.WriteLine(Do(line));
    }
}
