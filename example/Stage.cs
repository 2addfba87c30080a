using System;
using System.Collections.Generic;
using System.Linq;
using Kino;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The host's part of a scene, which the game's scene files would hold: it builds the objects that
// the scripts look up by name, runs the frames, and acts as the player and as the parts of the
// scene that are not in this code. It prints each scene entered and each text typed in full.
public static class Stage
{
    const string TypedEnd = "<color=#00000000></color>";
    static readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
    static readonly HashSet<GameObject> typed = new HashSet<GameObject>();
    static string scene;

    public static GameObject Get(string name) => objects[name];
    public static bool Active(string name) => objects[name].activeSelf;
    public static bool Typed(string name) => objects[name].GetComponent<Text>().text == name + TypedEnd;

    // The sequence T over its objects, inactive but for those named in active.
    public static T Sequence<T>(string[] names, params string[] active) where T : MonoBehaviour, new()
    {
        objects.Clear();
        var list = names.Concat(active).Select(Build).ToArray();
        foreach (var name in names) objects[name].SetActive(false);
        var sequence = new GameObject(typeof(T).Name).AddComponent<T>();
        typeof(T).GetField("sequenceGameObjects").SetValue(sequence, list);
        return sequence;
    }

    // An object as the scenes hold them for the sequencer: an Animator whose IsVisible reaches
    // "Visible" or "Invisible", a Text holding its name, an AudioSource and a CustomButton;
    // "Main Camera" also has the glitch effect, off, and "Musique" the music.
    static GameObject Build(string name)
    {
        var gameObject = new GameObject(name);
        var animator = gameObject.AddComponent<Animator>();
        animator.transitions["IsVisible=true"] = "Visible";
        animator.transitions["IsVisible=false"] = "Invisible";
        gameObject.AddComponent<Text>().text = name;
        gameObject.AddComponent<AudioSource>();
        gameObject.AddComponent<CustomButton>();
        if (name == "Main Camera") gameObject.AddComponent<AnalogGlitch>().enabled = false;
        if (name == "Musique") gameObject.AddComponent<MusicClass>();
        return objects[name] = gameObject;
    }

    // The animator controller's transition from a trigger, or a bool as "Name=true".
    public static void Transition(string name, string key, string state) => Get(name).GetComponent<Animator>().transitions[key] = state;

    // A button that sets Sequencer.triggerID to id when pressed.
    public static void Trigger(string name, int id)
    {
        Get(name).AddComponent<Button>();
        Get(name).AddComponent<Trigger>().triggerID = id;
    }

    public static void Step()
    {
        Engine.Frame();
        if (SceneManager.GetActiveScene().name != scene) Console.WriteLine("scene " + (scene = SceneManager.GetActiveScene().name));
        foreach (var gameObject in objects.Values)
        {
            if (Typed(gameObject.name) && typed.Add(gameObject)) Console.WriteLine("typed " + gameObject.name);
        }
    }

    // Runs frames until done, ten minutes of game time at the most.
    public static void Until(Func<bool> done)
    {
        for (int frame = 0; !done(); frame++)
        {
            if (frame == 60 * 600) throw new TimeoutException("scene " + scene + " waits for ever");
            Step();
        }
    }

    public static void Until(string sceneName) => Until(() => SceneManager.GetActiveScene().name == sceneName);

    public static void Seconds(float seconds)
    {
        float end = Time.time + seconds;
        Until(() => Time.time >= end);
    }

    // The player clicks the image once it shows.
    public static void Click(string name)
    {
        Until(() => Active(name));
        Get(name).GetComponent<IPointerClickHandler>().OnPointerClick(new PointerEventData());
    }

    // The player presses a Trigger's button once it shows; the Trigger listens from its Start on.
    public static void Press(string name)
    {
        Until(() => Active(name));
        Step();
        Get(name).GetComponent<Button>().onClick.Invoke();
    }

    // The animator controller reaches a state once the object has shown for some seconds.
    public static void Reach(string name, string state, float after = 0f)
    {
        Until(() => Active(name));
        Seconds(after);
        Get(name).GetComponent<Animator>().Play(state);
    }

    // A part of the scene (a puzzle, the player closing a box) switches the object off once it has
    // shown for some seconds.
    public static void Deactivate(string name, float after = 0f)
    {
        Until(() => Active(name));
        Seconds(after);
        Get(name).SetActive(false);
    }
}
