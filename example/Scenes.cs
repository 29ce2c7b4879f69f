// The host's scene builders: for each build index, the objects, children, names and wiring that
// the game's scripts look up or call, as the scene files of the game would hold them.
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>The intro's index; scenes 0-7 are the game's own build indices.</summary>
    public const int Intro = 8;

    public static void Register()
    {
        Host.RegisterScene(Intro, BuildIntro);
        Host.RegisterScene(0, BuildScene0);
        Host.RegisterScene(1, BuildScene1);
        Host.RegisterScene(2, BuildScene2);
        Host.RegisterScene(3, BuildScene3);
        Host.RegisterScene(4, BuildScene4);
        Host.RegisterScene(5, BuildScene5);
        Host.RegisterScene(6, BuildScene6);
        Host.RegisterScene(7, BuildScene7);
    }

    static void BuildIntro()
    {
        Make("AllItems").AddComponent<AllItems>();
        GameObject logo = Make("Logo");
        logo.transform.localPosition = new Vector3(0, -400, 0);
        logo.AddComponent<Menu>();
        Button("Facebook", logo.transform, logo.GetComponent<Menu>().Facebook);
        Button("Twitter", logo.transform, logo.GetComponent<Menu>().Twitter);
        Button("TALNEZO", logo.transform, logo.GetComponent<Menu>().TALNEZO);
    }

    /// <summary>The menu of scenes 0 and 1: the Dropdown1 object with its container of buttons
    /// (child 1 the benchmark button) and the two doors.</summary>
    static Dropdown1 Menu()
    {
        Dropdown1 menu = Add<Dropdown1>("Menu", null, true);
        menu.gameObject.AddComponent<Image>();
        Transform container = Make("MenuList", menu.transform, false).transform;
        container.localScale = new Vector3(1, 0, 0);
        Button("Build", container, menu.Build);
        Button("Benchmark", container, menu.Benchmark);
        Button("Store", container, menu.Store);
        Button("Web", container, menu.Web);
        Button("Email", container, menu.Email);
        Button("Quit", container, menu.Quit);
        Button("CloseMenu", container, menu.Close);
        menu.SwooshSound = menu.gameObject.AddComponent<AudioSource>();
        menu.doorAnimL = Add<Animator>("DoorL");
        menu.doorAnimR = Add<Animator>("DoorR");
        return menu;
    }

    /// <summary>The calendar with its date text; the next-day button is the build screen's.</summary>
    static Date Calendar(Dropdown1 menu)
    {
        Date date = Add<Date>("Calendar");
        date.dateText = Text("Date", date.transform);
        date.MenuScript = menu;
        return date;
    }

    /// <summary>The part prefabs, made and filled once AllItems is awake.</summary>
    static ItemPrefabs ItemPrefs()
    {
        ItemPrefabs prefabs = Add<ItemPrefabs>("ItemPrefs");
        Add<PartPrefabs>("PrefabMaker").Prefabs = prefabs;
        return prefabs;
    }

    /// <summary>The web screens' way out: one button a handler of Exit.</summary>
    static Exit ExitButtons(params string[] names)
    {
        Exit exit = Add<Exit>("Exit");
        foreach (string name in names)
        {
            Button(name, exit.transform, (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), exit, name));
        }
        return exit;
    }

    static void BuildScene3()
    {
        Make("AllItems").AddComponent<AllItems>();
        ExitButtons("Eshop", "EMail", "Events", "DarkWeb", "MainLoad");
    }

    static void BuildScene6()
    {
        Make("AllItems").AddComponent<AllItems>();
        ExitButtons("MainLoad");
    }

    static void BuildScene7()
    {
        Make("AllItems").AddComponent<AllItems>();
        ExitButtons("MainLoad");
    }

    public static GameObject Make(string name, Transform parent = null, bool active = true)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent);
        go.SetActive(active);
        return go;
    }

    public static T Add<T>(string name, Transform parent = null, bool active = true) where T : Component, new()
    {
        return Make(name, parent, active).AddComponent<T>();
    }

    public static Button Button(string name, Transform parent, UnityAction onClick)
    {
        Button button = Add<Button>(name, parent);
        button.gameObject.AddComponent<Image>();
        button.onClick.AddListener(onClick);
        return button;
    }

    /// <summary>A prefab: its scripts run only in its copies.</summary>
    public static GameObject Template(string name)
    {
        GameObject template = Make(name);
        Host.MarkPrefab(template);
        return template;
    }

    public static Text Text(string name, Transform parent = null, string text = "")
    {
        Text t = Add<Text>(name, parent);
        t.text = text;
        return t;
    }
}
