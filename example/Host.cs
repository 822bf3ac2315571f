// Plays Unity's part for the scripts in src/: builds each scene's objects, starts them, and turns typed
// commands into frames of clicks and key presses, printing the state after each frame.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Host
{
    /// <summary>
    /// One clip named "click" is handed to every button script's AudioClip field, so each click's
    /// sound prints as "sound: click".
    /// </summary>
    static readonly AudioClip click = new AudioClip { name = "click" };

    /// <summary>
    /// Commands are read a line at a time until input ends or a script sets Application.quitting
    /// through Quit; each line is trimmed before it runs.
    /// </summary>
    public static void Main()
    {
        var host = new Host();
        string line;
        while (!Application.quitting && (line = Console.ReadLine()) != null)
            host.Run(line.Trim());
    }

    public Host()
    {
        // The order of this list is the build order that Application.loadedLevel reads. The four
        // menus take indices 0 to 3, and then come levels w11 to w110, w21 and so on; for example,
        // world 2 level 3 is "w23" at index 4 + 10 + 2 = 16.
        var scenes = new List<string> { "Menu", "WorldSelection", "LevelSelection", "Credits" };
        for (int world = 1; world <= 3; world++)
            for (int level = 1; level <= 10; level++)
                scenes.Add("w" + world + level);
        // This must be set before the first Load, because loadedLevel and LoadLevel(int) both look
        // names up in it.
        Application.scenes = scenes.ToArray();
        Load("Menu");
    }

    public void Run(string command)
    {
        // Find matches only active objects, so buttons on a hidden panel can't be pressed.
        // "escape" and "complete" are tested first and win over any object of the same name;
        // "complete" outside a level falls through to this lookup.
        var button = GameObject.Find(command)?.GetComponent(nameof(GUITexture)) as GUITexture;
        if (command == "escape")
            Frame(false, KeyCode.Escape, null, null);
        else if (command == "complete" && InLevel)
            Complete();
        else if (button != null)
        {
            // The pointer goes to the button's centre so that a HitTest on its own GUITexture
            // passes; an inset of (60, 0, 50, 50) gives (85, 25).
            var r = button.pixelInset;
            Input.mousePosition = new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0);
            // A click takes two frames: the first holds the mouse with the down flag set and sends
            // OnMouseDown, and the second releases it and sends OnMouseUp. The state is printed
            // after each frame, so the pressed texture shows up in the first print.
            Frame(true, KeyCode.None, button.gameObject, null);
            Frame(false, KeyCode.None, null, button.gameObject);
        }
        else
            Console.WriteLine("no button " + command + " in " + Application.loadedLevelName);
    }

    /// <summary>
    /// Each frame runs in a fixed order: input flags, mouse messages, Update on active objects, any
    /// scene load that was asked for, then the print. A load requested during the frame is
    /// therefore already done when the state is printed.
    /// </summary>
    void Frame(bool mouseHeld, KeyCode key, GameObject down, GameObject up)
    {
        Input.mouseButton0 = mouseHeld;
        Input.mouseButton0Down = down != null;
        Input.keyDown = key;
        down?.SendMessage("OnMouseDown");
        // Contains is false both for a null target and for a button whose scene was cleared by a
        // load in the previous frame.
        if (GameObject.scene.Contains(up))
            up.SendMessage("OnMouseUp");
        Send(GameObject.scene, "Update");
        if (Application.levelToLoad != null)
            Load(Application.levelToLoad);
        PrintState();
    }

    /// <summary>
    /// The scene is copied before the loop so that handlers which create GameObjects don't break
    /// the enumeration. An object is skipped only if it is inactive when its turn comes.
    /// </summary>
    static void Send(IEnumerable<GameObject> objects, string method)
    {
        foreach (var o in objects.ToList())
            if (o.active)
                o.SendMessage(method);
    }

    void Load(string name)
    {
        // The request is cleared first, so a LoadLevel call made during the Start calls below
        // waits until the end of the next frame. Credits matches no branch and builds no objects.
        Application.levelToLoad = null;
        Application.loadedLevelName = name;
        GameObject.scene.Clear();
        if (name == "Menu")
        {
            Button<MenuPlay>("Play");
            Button<Credits>("Credits");
            Button<More>("More");
            Button<Rate>("Rate");
            Button<Sound>("Sound", "SPEAKER", "MUTE");
        }
        else if (name == "WorldSelection")
        {
            var worlds = new GameObject("Worlds").AddComponent<WorldUnlock>();
            worlds.worldArray = Enumerable.Range(1, 3).Select(i => Gui("World" + i, Texture("world" + i))).ToArray();
            worlds.worldArray_tex = worlds.worldArray.Select(g => (Texture2D)g.texture).ToArray();
            worlds.locked = Enumerable.Range(1, 3).Select(i => Texture("world" + i + "_locked")).ToArray();
            Button<WBack>("Back");
        }
        else if (name == "LevelSelection")
        {
            var levels = new GameObject("Levels").AddComponent<LevelUnlock1>();
            levels.levelArray = Enumerable.Range(1, 10).Select(i => Gui("Level" + i, Texture("level" + i))).ToArray();
            levels.levelArray_tex = levels.levelArray.Select(g => (Texture2D)g.texture).ToArray();
            levels.locked = Texture("locked");
            Button<LBack>("Back");
            new GameObject("AdmobVNTISInterstitialObject").AddComponent<AdmobVNTIS_Interstitial>();
        }
        else if (InLevel)
        {
            // The pause menu is built first so the Pause and Resume scripts can be given it. It is
            // hidden only after all GUIs exist and before Start runs.
            var pauseMenu = Gui("PauseMenu", Texture("pausemenu"));
            Button<pauseButton>("Pause").pauseMenu = pauseMenu;
            Button<Resume>("Resume").pauseMenu = pauseMenu;
            Button<home>("Home");
            Button<Replay>("Replay");
            new GameObject("AdmobVNTISInterstitialObject").AddComponent<AdmobVNTIS_Interstitial>();
            pauseMenu.active = false;
        }
        Send(GameObject.scene, "Start");
    }

    /// <summary>Stands in for solving the puzzle: brings up the level-complete panel and its Next button.</summary>
    void Complete()
    {
        // The panel is added on top of the running level without a reload. Only the new objects
        // get Start, so the level's own scripts don't restart.
        var panel = Gui("Complete", Texture("complete")).gameObject;
        panel.AddComponent<LevelComplete>();
        var shown = new List<GameObject> { panel };
        // The last scene, w310 at index 33 of 34, has no Next button.
        if (Application.loadedLevel + 1 < Application.scenes.Length)
        {
            var next = Button<Next>("Next");
            // For example, w11 at index 4 gives 5, which is w12.
            next.levelnum = Application.loadedLevel + 1;
            shown.Add(next.gameObject);
        }
        Send(shown, "Start");
        PrintState();
    }

    /// <summary>Level scenes follow Menu, WorldSelection, LevelSelection and Credits in the build.</summary>
    static bool InLevel => Application.loadedLevel > 3;

    static Texture2D Texture(string name) => new Texture2D { name = name };

    static GUITexture Gui(string name, Texture2D texture)
    {
        var gui = new GameObject(name).AddComponent<GUITexture>();
        gui.texture = texture;
        // The x position comes from the scene's object count, including objects without a
        // GUITexture, so 50-pixel squares set 60 apart never overlap and a centre click hits only
        // one.
        gui.pixelInset = new Rect(60 * GameObject.scene.Count, 0, 50, 50);
        return gui;
    }

    /// <summary>A button with its script, whose GUITexture, [normal, pressed] textures and click sound are set
    /// as the scene sets them in the inspector.</summary>
    static T Button<T>(string name, string normal = null, string pressed = null) where T : MonoBehaviour, new()
    {
        // With no names passed, "Back" gets the textures "back" and "back_pressed"; Sound passes
        // "SPEAKER" and "MUTE" instead.
        normal ??= name.ToLowerInvariant();
        var gui = Gui(name, Texture(normal));
        var textures = new[] { (Texture2D)gui.texture, Texture(pressed ?? normal + "_pressed") };
        // The AudioSource is added before the script so that Component.audio can find it.
        gui.gameObject.AddComponent<AudioSource>();
        var script = gui.gameObject.AddComponent<T>();
        // Public fields are filled by type: GUITexture fields get this button's GUITexture,
        // Texture2D[] fields get [normal, pressed], and AudioClip fields get the click. Fields the
        // caller assigns afterwards replace whatever this loop set.
        foreach (var field in typeof(T).GetFields())
            if (field.FieldType == typeof(GUITexture))
                field.SetValue(script, gui);
            else if (field.FieldType == typeof(Texture2D[]))
                field.SetValue(script, textures);
            else if (field.FieldType == typeof(AudioClip))
                field.SetValue(script, click);
        return script;
    }

    static void PrintState()
    {
        // Keys that were never saved print as 0. The second line lists each GUITexture as
        // name=texture in creation order, with "(hidden)" marking inactive ones.
        Console.WriteLine("scene=" + Application.loadedLevelName + " timeScale=" + Time.timeScale + " pause=" + AudioListener.pause
            + " world=" + PlayerPrefs.GetInt("world") + " w1=" + PlayerPrefs.GetInt("w1") + " w2=" + PlayerPrefs.GetInt("w2")
            + " w3=" + PlayerPrefs.GetInt("w3"));
        Console.WriteLine(string.Join(" ", GameObject.scene.Select(o => o.GetComponent(nameof(GUITexture)) as GUITexture)
            .Where(g => g != null).Select(g => g.name + "=" + g.texture.name + (g.active ? "" : "(hidden)"))));
    }
}
