// The start: builds the menu and game scenes out of src/ and plays them from standard input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Game
{
    /// <summary>
    /// Each scene builder replaces this map, so Command only knows the buttons of the scene last
    /// loaded: play and exit in the menu, restart and menu in the game.
    /// </summary>
    public static Dictionary<string, Action> buttons;
    /// <summary>
    /// Set only by BuildGame; after a return to the menu they still refer to the objects of the
    /// last game scene.
    /// </summary>
    public static GameObject player, cam, finish;

    public static void Main()
    {
        Open();
        string line;
        // The loop ends at the end of input or once the exit button sets Application.quit, and the
        // screen of that last command is not printed.
        while (!Application.quit && (line = Console.ReadLine()) != null)
        {
            var screen = Command(line);
            if (!Application.quit)
                Console.WriteLine(screen);
        }
    }

    public static void Open()
    {
        // The array index is the scene number that LoadScene takes, so 0 builds the menu and 1 the
        // game.
        SceneManager.builders = new Action[] { BuildMenu, BuildGame };
        SceneManager.LoadScene(0);
    }

    public static string Command(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        var axes = new float[3];
        // A button name is tried before the numbers, and a line that is neither a button nor
        // exactly three numbers changes nothing.
        if (buttons.TryGetValue(line.Trim(), out var press))
            press();
        else if (words.Length == 3 && Enumerable.Range(0, 3).All(i => float.TryParse(words[i], out axes[i])))
        {
            Input.axes["Horizontal"] = axes[0];
            Input.axes["Vertical"] = axes[1];
            // The third number is seconds of play turned into frames of 0.02 s: "1 1 1" runs 50
            // frames and "0 0 0.02" runs one, while zero or a negative time only sets the axes.
            for (int i = (int)Math.Round(axes[2] / Time.deltaTime); i > 0; i--)
                Engine.Frame();
        }
        else
            return "no such command: " + line;
        if (SceneManager.GetActiveScene().buildIndex == 0)
            return "menu: play exit";
        var anim = player.GetComponent<Animator>().values;
        // The time counts frames since the last scene load, because loading resets Engine.frame to
        // zero.
        return $"game t={Engine.frame * Time.deltaTime:0.00} | player {At(player)} alpha {player.GetComponent<SpriteRenderer>().color.a}"
            + $" | health {cam.GetComponent<Image>().fillAmount:0.00} | score {cam.GetComponent<Text>().text}"
            + $" | moveV {anim.GetValueOrDefault("moveV"):0.##} death {(anim.ContainsKey("Death") ? "yes" : "no")} | camera {At(cam)}"
            + $" | finish alpha {finish.GetComponent<SpriteRenderer>().color.a}"
            + string.Concat(Engine.objects.Where(o => o.tag is "Bubble" or "Fish").Select(o => $" | {o.tag.ToLower()} {At(o)}"));
    }

    static string At(GameObject o) => $"({o.transform.position.x:0.00}, {o.transform.position.y:0.00})";

    /// <summary>
    /// A width of zero leaves the object without a box, and a prefab is kept out of Engine.objects,
    /// so it gets no Start, Update or contacts and serves only as a template for Instantiate.
    /// </summary>
    static GameObject Make(string tag, float x, float width = 0, float height = 0, bool trigger = false, bool prefab = false)
    {
        var o = new GameObject { tag = tag };
        o.transform.position = new Vector3(x, 0);
        if (width > 0)
            Add<Collider2D>(o, "size", new Vector2(width, height), "isTrigger", trigger);
        if (!prefab)
            Engine.objects.Add(o);
        return o;
    }

    // Adds a component and sets its fields, private ones too, as the editor's inspector does.
    static T Add<T>(GameObject o, params object[] fields) where T : Component, new()
    {
        var component = o.AddComponent<T>();
        // Arguments go in name and value pairs; a name that matches no field makes GetField return
        // null and the call throw.
        for (int i = 0; i < fields.Length; i += 2)
            typeof(T).GetField((string)fields[i], Engine.Members).SetValue(component, fields[i + 1]);
        return component;
    }

    static void BuildMenu()
    {
        var menu = Add<MoveToGame>(Make("Untagged", 0));
        buttons = new() { ["play"] = menu.ChangeScenes, ["exit"] = menu.Exit };
    }

    static void BuildGame()
    {
        cam = Make("Untagged", 0);
        Add<Text>(cam, "text", "0");
        // The camera object also carries the score text, the health image and both button
        // handlers.
        buttons = new() { ["restart"] = Add<RestartGame>(cam).Restart, ["menu"] = Add<MoveToGame>(cam).ChangeMenu };
        player = Make("Charcter", 0, 1, 1);
        Add<Rigidbody2D>(player);
        Add<Animator>(player);
        Add<SpriteRenderer>(player);
        Add<PlayerController>(player, "speed", 5f);
        // The health bar fills the Image on the camera object, not one on the player.
        Add<HealthBar>(player, "bar", Add<Image>(cam));
        Add<Score>(player, "scoreText", cam.GetComponent<Text>());
        Add<WinProzrachnost>(player);
        Add<CameraController>(cam, "playerTransform", player.transform, "offset", new Vector3(0, 0, -10));

        // The bubble's own field points at the prefab, so each copy made by Instantiate gets a
        // field that points at that copy instead.
        var bubble = Make("Bubble", 0, 0.5f, 0.5f, true, true);
        Add<BubbleMove>(bubble, "bubble", bubble, "speed", 2f);
        var spawners = Make("Untagged", 20);
        // Both spawners share one object at x = 20 and use it as their spawn point.
        Add<Spawner>(spawners, "spawnPos", spawners.transform, "range", new Vector2(0, 3), "bubble", bubble);
        Add<Spawner_Fish>(spawners, "spawnPos", spawners.transform, "range", new Vector2(0, 3), "fish", Fish(), "fish1", Fish());

        // A tall trigger strip at x = -15, past the left side of the view.
        var edge = Make("Untagged", -15, 1, 20, true);
        Add<Destroyer>(edge);
        Add<Left_Collider>(edge);
        // The finish starts fully transparent, with alpha 0.
        finish = Make("Finish", 50, 1, 20, true);
        Add<SpriteRenderer>(finish, "color", new Color(1, 1, 1, 0));
        Add<FinishScreen>(finish);
    }

    static GameObject Fish()
    {
        // Each call makes a separate prefab, so the two fish fields of the spawner hold different
        // templates.
        var fish = Make("Fish", 0, 1, 1, false, true);
        Add<Rigidbody2D>(fish);
        Add<FishMove>(fish, "fish", fish);
        return fish;
    }
}
