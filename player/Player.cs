// The text-mode player: it does the host's part in place of Unity. It gives SceneManager the four
// scenes, loads scene 0, and then takes a player's taps and touches as typed commands, one a line,
// running one frame after each.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Player
{
    public static void Main()
    {
        Start();
        string line;
        // The loop ends at the end of input or once a command leaves the game quit. An unknown
        // command still returns true, so one bad line does not end the run.
        while ((line = Console.ReadLine()) != null && Command(line)) { }
    }

    /// <summary>Loads scene 0 and runs its first frame.</summary>
    public static void Start()
    {
        // Floats that scripts and Show turn into text use a dot under the invariant culture, so
        // 0.5 prints as "0.5" whatever the machine's locale.
        Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        // Application.quitting is static. Clearing it here lets Start begin a new run in the same
        // process after an earlier run quit.
        Application.quitting = false;
        SceneManager.buildList = Scenes.BuildList();
        // Load builds the scene and wakes its active scripts. The frame that follows runs their
        // Start and their first Update.
        SceneManager.Load(0);
        PlayerLoop.Frame();
    }

    /// <summary>Carries out one command and runs its frames; false once the game has quit.</summary>
    public static bool Command(string line)
    {
        line = line.Trim();
        // Blank lines and lines starting with # do nothing and run no frame.
        if (line.Length == 0 || line.StartsWith("#")) return true;
        int space = line.IndexOf(' ');
        string verb = space < 0 ? line : line.Substring(0, space);
        // For "set sl 0.5" the verb is "set" and rest is "sl 0.5". A bare verb gets an empty rest.
        string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
        int frames = 1;
        switch (verb)
        {
            case "click": Click(rest); break;
            case "set":
                // The last space splits the object name from the number, so names with spaces
                // still work. With no space the name is empty, and Named reports it.
                int last = rest.LastIndexOf(' ');
                Slider slider = Named(rest.Substring(0, Math.Max(last, 0)))?.GetComponent<Slider>();
                if (slider != null) slider.value = float.Parse(rest.Substring(last + 1), CultureInfo.InvariantCulture);
                break;
            case "touch": Touch(rest); break;
            // The key counts as held only until the end of the next frame, which clears
            // Input.held.
            case "key": Input.held.Add(rest); break;
            // Each second becomes 60 frames: "wait 1.5" runs 90 frames and "wait 0" runs none.
            // timeScale changes how far the clock moves per frame, not how many frames run.
            case "wait": frames = (int)Math.Round(double.Parse(rest, CultureInfo.InvariantCulture) * 60); break;
            case "show": Console.Write(Show()); break;
            default: Console.WriteLine("> unknown command " + verb); break;
        }
        // Every other command runs one frame, so a click's effects show after one Update. Frames
        // stop as soon as the game quits.
        for (int i = 0; i < frames && !Application.quitting; i++) PlayerLoop.Frame();
        return !Application.quitting;
    }

    static GameObject Named(string name)
    {
        GameObject found = GameObject.Find(name);
        if (found == null) Console.WriteLine("> no " + name);
        return found;
    }

    static void Click(string name)
    {
        GameObject target = Named(name);
        if (target == null) return;
        Button button = target.GetComponent<Button>();
        // A button with an active child counts as covered. On Level Selection, the "lock" child
        // under "Level 2" keeps that button from being clicked while the lock is shown.
        bool covered = PlayerLoop.objects.Any(o => o.transform.parent == target.transform && o.activeInHierarchy);
        if (button == null || !button.interactable || covered) Console.WriteLine("> can't click " + name);
        else button.onClick?.Invoke();
    }

    /// <summary>The active car touches the named object: a trigger and a collision.</summary>
    static void Touch(string name)
    {
        // This takes the first active object tagged Car, in creation order. In level1 the four
        // cars are tagged Car and made as truck, combat, ArmyCar, Scooter.
        GameObject car = PlayerLoop.objects.FirstOrDefault(o => o.tag == "Car" && o.activeInHierarchy);
        GameObject target = Named(name);
        if (car == null) Console.WriteLine("> no Car");
        if (car == null || target == null) return;
        // Both messages go to every script on the target: the trigger gets the car's Collider, and
        // the collision gets a Collision wrapping the car.
        target.SendMessage("OnTriggerEnter", car.GetComponent<Collider>());
        target.SendMessage("OnCollisionEnter", new Collision(car));
    }

    static string Show()
    {
        StringBuilder screen = new StringBuilder();
        screen.AppendLine("scene " + SceneManager.current + " " + SceneManager.buildList[SceneManager.current].name + "; timeScale " + Time.timeScale
            + "; volume " + AudioListener.volume + "; audio paused " + AudioListener.pause.ToString().ToLowerInvariant());
        foreach (GameObject o in PlayerLoop.objects.Where(o => o.activeInHierarchy))
        {
            int depth = 0;
            // Each parent adds two spaces of indent, so Rate_In_Game, under rtaeinpanel, is
            // indented two.
            for (Transform p = o.transform.parent; p != null; p = p.parent) depth++;
            screen.Append(new string(' ', 2 * depth) + o.name);
            Text text = o.GetComponent<Text>();
            Slider slider = o.GetComponent<Slider>();
            Button button = o.GetComponent<Button>();
            Vector3 at = o.transform.position;
            if (text != null) screen.Append(" \"" + text.text + "\"");
            if (slider != null) screen.Append(" = " + slider.value);
            if (button != null && !button.interactable) screen.Append(" [disabled]");
            // A position shows only when it is off the origin; startingPoint1 prints " at (20.0,
            // 0.0, 40.0)" while Level 2 is active.
            if (at.x != 0 || at.y != 0 || at.z != 0) screen.Append(" at " + Format(at));
            // The facing is the direction the rotation turns the z axis to. It is printed only for
            // rotations that are not exactly the identity.
            if (!o.transform.rotation.q.IsIdentity) screen.Append(" facing " + Format(o.transform.rotation * new Vector3(0, 0, 1)));
            screen.AppendLine();
        }
        // These are the labels OnGUI drew in the last frame; each frame clears them before calling
        // OnGUI.
        foreach (string label in GUI.labels) screen.AppendLine("label \"" + label + "\"");
        return screen.ToString();
    }

    static string Format(Vector3 v)
    {
        return string.Format("({0:0.0}, {1:0.0}, {2:0.0})", v.x, v.y, v.z);
    }
}
