// The game's start: builds the scene (Scene.cs), then plays the Unity player's part. It runs frames of a
// fixed step and hands the player's typed input, a line at a time, to the game:
//   wait SECONDS                 runs frames for that long
//   down|up|click NAME [N]       pointer down, up or both on the N-th (from 0) active object of that name
//                                that takes pointer events, then one frame
//   mouse X Y                    moves the pointer to screen pixel X, Y (the screen is 1920x1080)
//   show                         the screen in text: the objects under the UI and in-game content areas
using System;
using System.Globalization;
using System.Linq;
using PointAndClick;
using UnityEngine;
using UnityEngine.EventSystems;

PointAndClickGameManager game = Scene.Build();
Input.mousePosition = new Vector3(960, 540, 0);
Engine.RunFrame(Player.Step);
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) { continue; }
    float[] numbers = words.Skip(1).Select(w => float.TryParse(w, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : float.NaN).ToArray();
    if (words[0] == "wait" && numbers.Length == 1 && numbers[0] >= 0)
    {
        Player.Wait(numbers[0]);
    }
    else if (words[0] == "mouse" && numbers.Length == 2 && !float.IsNaN(numbers[0] + numbers[1]))
    {
        Input.mousePosition = new Vector3(numbers[0], numbers[1], 0);
    }
    else if (words[0] == "show" && words.Length == 1)
    {
        Show(game.UIContentsArea, "");
        Show(game.InGameContentsArea, "");
    }
    else if ((words[0] == "down" || words[0] == "up" || words[0] == "click") && (words.Length == 2 || words.Length == 3 && numbers[1] >= 0))
    {
        int n = words.Length == 3 ? (int)numbers[1] : 0;
        if (!Player.Pointer(words[0], words[1], n))
        {
            Console.WriteLine("no object " + words[1] + " " + n + " takes pointer events");
        }
    }
    else
    {
        Console.WriteLine("can't read: " + line);
    }
}

static void Show(Transform t, string indent)
{
    if (!t.gameObject.activeInHierarchy) { return; }
    string text = t.GetComponent<UnityEngine.UI.Text>() ? " \"" + t.GetComponent<UnityEngine.UI.Text>().text + "\"" : "";
    UnityEngine.UI.Image image = t.GetComponent<UnityEngine.UI.Image>();
    string colour = image ? FormattableString.Invariant($" colour({image.color.r:0.##}, {image.color.g:0.##}, {image.color.b:0.##}, {image.color.a:0.##})") : "";
    string alpha = t.GetComponent<CanvasGroup>() ? FormattableString.Invariant($" alpha {t.GetComponent<CanvasGroup>().alpha:0.##}") : "";
    Console.WriteLine(FormattableString.Invariant($"{indent}{t.name}{text}{colour}{alpha} at ({t.position.x:0.#}, {t.position.y:0.#})"));
    for (int i = 0; i < t.childCount; i++) { Show(t.GetChild(i), indent + "  "); }
}

/// <summary>The Unity player's part: frames of a fixed step, and the pointer events its event system would deliver.</summary>
public static class Player
{
    public const float Step = 1f / 16;

    public static void Wait(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / Step); i++) { Engine.RunFrame(Step); }
    }

    /// <summary>"down", "up" or "click" on the n-th active object of that name with a pointer handler, then one frame.</summary>
    public static bool Pointer(string action, string name, int n)
    {
        MonoBehaviour[] all = UnityEngine.Object.FindObjectsOfType<MonoBehaviour>();
        GameObject target = all.Where(b => b is IEventSystemHandler && b.name == name && (!b.GetComponent<CanvasGroup>() || b.GetComponent<CanvasGroup>().blocksRaycasts))
            .Select(b => b.gameObject).Distinct().ElementAtOrDefault(n);
        if (target == null) { return false; }
        if (action != "up")
        {
            all.Where(b => b.gameObject == target).OfType<IPointerDownHandler>().ToList().ForEach(h => h.OnPointerDown(new PointerEventData()));
        }
        if (action != "down")
        {
            all.Where(b => b.gameObject == target).OfType<IPointerUpHandler>().ToList().ForEach(h => h.OnPointerUp(new PointerEventData()));
        }
        Engine.RunFrame(Step);
        return true;
    }
}
