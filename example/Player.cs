// What a player does: reads the screen and taps, types, picks, slides and toggles by object name,
// with a frame run after each act. The example's command loop and the tests both use it.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Player
{
    /// <summary>
    /// The fixed step handed to Host.Frame. Every act runs one frame of this length, and Wait runs
    /// as many frames as fit in its seconds.
    /// </summary>
    public const float FrameTime = 1f / 30;

    /// <summary>Runs one typed command; false once the player quits.</summary>
    public static bool Command(string line)
    {
        // The split makes at most three words, so the third keeps its inner spaces. For example,
        // "type Name hello world" gives ["type", "Name", "hello world"]. A blank or all-space line
        // gives no words and keeps the loop going.
        string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return true;
        }
        // Commands with only a name get an empty rest. A command that needs a name and lacks one
        // throws on words[1], and the loop in Program prints that error.
        string rest = words.Length > 2 ? words[2] : "";
        switch (words[0])
        {
            case "show": Console.Write(Show()); break;
            case "tap": Tap(words[1]); break;
            case "type": Type(words[1], rest); break;
            case "pick": Pick(words[1], int.Parse(rest)); break;
            // The invariant culture makes "0.5" parse the same whatever the machine's locale is.
            case "slide": Slide(words[1], float.Parse(rest, CultureInfo.InvariantCulture)); break;
            case "toggle": Toggle(words[1]); break;
            case "wait": Wait(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
            case "quit": return false;
            default: Console.WriteLine("unknown command: " + words[0]); break;
        }
        // A script run during the command's frame may have asked to quit. In that case this
        // returns false just as "quit" does.
        return !Host.QuitRequested;
    }

    /// <summary>The active texts, fields and buttons, one a line.</summary>
    public static string Show()
    {
        var screen = new StringBuilder();
        // Only objects active in the hierarchy and not under a zero-scaled transform are listed.
        // One object can add several lines, one for each kind of component it carries.
        foreach (GameObject go in Host.Objects.Where(g => g.activeInHierarchy && !ScaledAway(g.transform)))
        {
            Text text = go.GetComponent<Text>();
            // Newlines become " | " so that each entry stays on a single line.
            if (text != null && text.enabled && text.text.Length > 0) screen.AppendLine(go.name + ": " + text.text.Replace("\n", " | "));
            ItemFrame frame = go.GetComponent<ItemFrame>();
            // Frames with no item, or with an item whose type is -1, add nothing.
            if (frame != null && frame.item != null && frame.item.type != -1) screen.AppendLine(go.name + ": " + frame.item.name);
            InputField field = go.GetComponent<InputField>();
            if (field != null) screen.AppendLine(go.name + " [" + field.text + "]");
            Button button = go.GetComponent<Button>();
            // Objects with only a pointer-down handler are listed as tappable too, which matches
            // what Tap accepts.
            if (button != null || go.GetComponent<IPointerDownHandler>() != null) screen.AppendLine("(" + go.name + ")" + (button != null && !button.interactable ? " disabled" : ""));
            Toggle toggle = go.GetComponent<Toggle>();
            if (toggle != null) screen.AppendLine("<" + go.name + "> " + (toggle.isOn ? "on" : "off"));
            Slider slider = go.GetComponent<Slider>();
            if (slider != null) screen.AppendLine("<" + go.name + "> " + slider.value);
            Dropdown dropdown = go.GetComponent<Dropdown>();
            if (dropdown != null) screen.AppendLine("<" + go.name + "> " + dropdown.value + ": " + string.Join(", ", dropdown.options.Select(o => o.text)));
        }
        return screen.ToString();
    }

    /// <summary>Whether a window it stands in is scaled down to nothing.</summary>
    public static bool ScaledAway(Transform t)
    {
        // This walks up the parents until the root, where a null parent yields false. For example,
        // the menu's MenuList has scale (1,0,0), so each button under it is left out of Show.
        return t != null && (t.localScale.x == 0 || t.localScale.y == 0 || ScaledAway(t.parent));
    }

    /// <summary>The k-th active object of a name written NAME or NAME#k (k from 1).</summary>
    public static GameObject Find(string nameAndNumber)
    {
        string[] parts = nameAndNumber.Split('#');
        // "Build#2" gives parts ["Build", "2"], so k is 2 and one match is skipped. A plain
        // "Build" gives k = 1. Matches are counted in the order of Host.Objects.
        int k = parts.Length > 1 ? int.Parse(parts[1]) : 1;
        GameObject found = Host.Objects.Where(g => g.name == parts[0] && g.activeInHierarchy).Skip(k - 1).FirstOrDefault();
        // Throwing here lets the command loop print a readable error instead of failing later on a
        // null object.
        if (found == null) throw new ArgumentException("nothing active is named " + nameAndNumber);
        return found;
    }

    public static void Tap(string name)
    {
        Tap(Find(name));
    }

    public static void Tap(GameObject target)
    {
        Button button = target.GetComponent<Button>();
        // A disabled button throws before any handler runs, so a blocked tap changes nothing.
        if (button != null && !button.interactable) throw new InvalidOperationException(target.name + " is disabled");
        IPointerDownHandler handler = target.GetComponent<IPointerDownHandler>();
        // The pointer-down handler runs before onClick when an object has both. One frame follows
        // either way.
        if (handler != null) handler.OnPointerDown(new PointerEventData());
        if (button != null) button.onClick.Invoke();
        Frame();
    }

    public static void Type(string name, string text)
    {
        InputField field = Find(name).GetComponent<InputField>();
        field.text = text;
        // Setting text is followed by an explicit onEndEdit call, as a finished edit would make.
        field.onEndEdit.Invoke(text);
        Frame();
    }

    public static void Pick(string name, int option)
    {
        Find(name).GetComponent<Dropdown>().value = option;
        Frame();
    }

    public static void Slide(string name, float value)
    {
        Find(name).GetComponent<Slider>().value = value;
        Frame();
    }

    public static void Toggle(string name)
    {
        Toggle toggle = Find(name).GetComponent<Toggle>();
        // This flips the current state, so two toggles in a row return it to where it began.
        toggle.isOn = !toggle.isOn;
        Frame();
    }

    public static void Wait(float seconds)
    {
        for (float t = 0; t < seconds; t += FrameTime) Frame();
    }

    public static void Frame()
    {
        Host.Frame(FrameTime);
    }
}
