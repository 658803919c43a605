// Plays the Unity engine's part: builds each scene as the Inspector would, sends Awake and Start,
// then runs a frame for each line of input, a button's name or Escape for the back key.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    static Image bar;
    /// <summary>
    /// Objects of the current scene in creation order; Load clears it, and Main and the tests find
    /// buttons here by name.
    /// </summary>
    public static readonly List<GameObject> scene = new List<GameObject>();

    static T Add<T>(string name) where T : Component, new()
    {
        scene.Add(new GameObject(name));
        return scene.Last().AddComponent<T>();
    }

    /// <summary>
    /// Names selectors by type and index, such as Cabine0 to Cabine2, each with a Button so it can
    /// be clicked by name; index locked starts locked, and -1 locks none.
    /// </summary>
    static Selector[] Choosers(typetoogle type, int count, int locked)
    {
        return Enumerable.Range(0, count).Select(i =>
        {
            var selector = Add<Button>(type + i.ToString()).gameObject.AddComponent<Selector>();
            selector.thisType = type;
            selector.number = i;
            selector.SelectedObject = new GameObject();
            selector.LockObject = new GameObject();
            if (i == locked)
                selector.status = ToogleStatus.@lock;
            return selector;
        }).ToArray();
    }

    /// <summary>
    /// Takes an object because SceneManager.requested holds an int build index or a scene name: 0
    /// builds the menu, 1 the loading screen, anything else the cabin and world choice.
    /// </summary>
    public static void Load(object name)
    {
        Console.WriteLine("scene " + name);
        scene.Clear();
        if (name.Equals(0))
        {
            var menu = Add<MainMenuControll>("Menu");
            menu._Do = Add<Button>("Do");
            menu._More = Add<Button>("More");
            menu._PrivPolice = Add<Button>("PrivPolice");
        }
        else if (name.Equals(1))
            bar = Add<SceneLoading>("Loading").loadingBar = Add<Image>("Bar");
        else
        {
            Add<CabineToogles>("Cabins").selectors = Choosers(typetoogle.Cabine, 3, 2);
            Add<WorldToogles>("Worlds").selectors = Choosers(typetoogle.World, 2, -1);
            var window = Add<popup>("Popup");
            window.window = new GameObject { activeSelf = false };
            window.message = Add<Text>("Message");
        }
        // Every Awake runs before any Start, so inst fields set in Awake exist when a Start uses
        // them.
        foreach (var gameObject in scene.ToArray())
            gameObject.SendMessage("Awake");
        foreach (var gameObject in scene.ToArray())
            gameObject.SendMessage("Start");
    }

    // One frame, then the scene that the code asked for, and more frames while anything loads.
    static void Frame()
    {
        foreach (var gameObject in scene.ToArray())
            gameObject.SendMessage("Update");
        // Escape counts for one frame only.
        Input.released = KeyCode.None;
        bool loading = MonoBehaviour.NextFrame();
        if (loading)
            Console.WriteLine($"loading {bar.fillAmount * 100}%");
        // Cleared before Load, so a request made during the new scene's Awake or Start waits for
        // the next frame instead of being lost.
        var next = SceneManager.requested;
        SceneManager.requested = null;
        if (next != null)
            Load(next);
        // Repeats until no coroutine runs and no scene is pending, so one Do click plays the whole
        // loading screen through to the choice scene.
        if (loading || next != null)
            Frame();
    }

    static void Main()
    {
        Load(0);
        string line;
        // Ends when Application.Quit is called or input runs out.
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            var button = scene.FirstOrDefault(o => o.name == line)?.GetComponent<Button>();
            if (line == "Escape")
                Input.released = KeyCode.Escape;
            else if (button != null)
                button.onClick.Invoke();
            else
                Console.WriteLine("no button named " + line);
            Frame();
            // inst stays null until a choice scene has run Awake.
            if (CabineToogles.inst == null)
                continue;
            Console.WriteLine($"cabin {GlobalObserver.inst.cabineNumber}, world {GlobalObserver.inst.WorldNumber}");
            foreach (var group in new[] { CabineToogles.inst.selectors, WorldToogles.inst.selectors })
                Console.WriteLine(string.Join(", ", group.Select(s => s.gameObject.name + " " + s.status)));
            if (popup.inst.window.activeSelf)
                Console.WriteLine("popup: " + popup.inst.message.text);
        }
    }
}
