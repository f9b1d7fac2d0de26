// The start: plays the engine's part. It builds each scene of the build in code, loads scene 0,
// then runs frames and takes typed commands from standard input, a line at a time.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    const string Usage = "usage: wait S | click NAME | key Escape | enter TAG | hit TAG | show";

    public static void Main()
    {
        Start();
        // ReadLine gives null at the end of input, which ends the loop. Frames run only inside
        // commands, so no game time passes while input is awaited.
        for (string line; (line = Console.ReadLine()) != null;)
            Command(line);
    }

    public static void Start()
    {
        Engine.Builders[0] = () => new GameObject("splash").AddComponent<loading>();
        Engine.Builders[1] = MainMenu;
        // Scenes 2 to 11 all share one builder, so which level plays comes from
        // level_Selection.level_no; the tests expect level n at scene n + 1, as level_4 opens
        // scene 5.
        for (int index = 2; index <= 11; index++)
            Engine.Builders[index] = Level;
        Engine.Open(0);
    }

    public static void Command(string line)
    {
        // Splits into at most two parts, dropping empty ones: "click level_4" gives ["click",
        // "level_4"]. A blank line gives no words, so FirstOrDefault is null and the usage line
        // prints.
        var words = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        string arg = words.Length > 1 ? words[1] : "";
        switch (words.FirstOrDefault())
        {
            case "wait" when double.TryParse(arg, out double seconds):
                // Seconds are rounded to whole 0.02 s frames: "wait 21" runs 1050 frames and "wait
                // 0.9" runs 45. A value that rounds to zero or below, such as 0.009, runs none.
                for (long frames = (long)Math.Round(seconds / 0.02); frames > 0; frames--)
                    Engine.Frame();
                return;
            // Scripts() spans all objects, inactive ones included, so a button on a hidden panel
            // can still be clicked. Only a public, parameterless method declared on the script's
            // own class counts, and the first such script in object order wins.
            case "click" when Engine.Scripts().FirstOrDefault(s => s.GetType().GetMethod(arg, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes) != null) is MonoBehaviour script:
                Engine.Call(script, arg);
                Engine.Frame();
                return;
            // Only Escape parses here. The press lasts for exactly the next frame, because Frame
            // clears pressed keys after the scripts update.
            case "key" when Enum.TryParse(arg, out KeyCode key):
                Engine.Press(key);
                Engine.Frame();
                return;
            // Only the first active object with the tag is used; it gets a Collider once, and
            // later commands reuse it. Any tag that no active object has drops through to the
            // usage line.
            case "enter" or "hit" when GameObject.FindGameObjectWithTag(arg) is GameObject other:
                var collider = other.GetComponent<Collider>() ?? other.AddComponent<Collider>();
                // The message goes to every object active at this moment, not only the tagged one,
                // and each script with that method receives it. The snapshot keeps the loop from
                // breaking if a handler creates objects, and objects shown by an earlier handler
                // miss this message.
                foreach (var target in Engine.Objects.Where(o => o.activeInHierarchy).ToList())
                    if (words[0] == "enter")
                        target.SendMessage("OnTriggerEnter", collider);
                    else
                        target.SendMessage("OnCollisionEnter", new Collision { gameObject = other });
                Engine.Frame();
                return;
            case "show":
                Show();
                return;
        }
        // Reached by an unknown verb and also by a known verb whose guard fails, such as "wait x"
        // or a click that no script answers.
        Console.WriteLine(Usage);
    }

    static void Show()
    {
        // Texts and sliders are listed from every object, active or not, in object order.
        Console.WriteLine($"scene {Engine.Loaded} level {level_Selection.level_no} time {Time.timeScale} volume {AudioListener.volume} paused {AudioListener.pause}");
        foreach (var component in Engine.Objects.SelectMany(o => o.Components))
            if (component is Text text)
                Console.WriteLine($"text {text.gameObject.name} {text.text}");
            else if (component is Slider slider)
                Console.WriteLine($"slider {slider.gameObject.name} {slider.value}");
        // Saved is a SortedDictionary, so prefs print in key order.
        foreach (var (key, value) in PlayerPrefs.Saved)
            Console.WriteLine($"pref {key} {value}");
        foreach (var o in Engine.Objects.Where(o => !o.transform.eulerAngles.Equals(default(Vector3))))
            Console.WriteLine($"turned {o.name} {o.transform.eulerAngles}");
    }

    /// <summary>
    /// The object is hidden while it has only its Transform, so no script of it gets OnEnable or
    /// OnDisable. Building is true during scene builds, so SetActive prints nothing then.
    /// </summary>
    static GameObject Make(string name, bool active = true, GameObject parent = null)
    {
        var made = new GameObject(name);
        made.SetActive(active);
        made.transform.parent = parent?.transform;
        return made;
    }

    static void MainMenu()
    {
        var menu = Make("Main_menu").AddComponent<Main_menu>();
        menu.loading_panel = Make("loading_panel", false);
        menu.quit = Make("quit", false);
        menu.Level_selection = Make("Level_selection", false);
        menu.btn_click = new AudioClip { name = "btn_click" };
        menu.sound_btn = Make("sound_btn");
        menu.soundOn = Make("soundOn", true, menu.sound_btn);
        menu.soundOff = Make("soundOff", false, menu.sound_btn);
        var selection = menu.Level_selection.AddComponent<level_Selection>();
        selection.btn_click = menu.btn_click;
        selection.loading_panel = menu.loading_panel;
        selection.Selection_panel = menu.Level_selection;
        var levels = Make("levels", true, menu.Level_selection);
        // Children are appended in creation order, so level_1 to level_10 take child indices 0 to
        // 9 and lock_2 to lock_10 take 10 to 18; level 1 has no lock.
        for (int level = 1; level <= 10; level++)
            Make("level_" + level, true, levels);
        for (int level = 2; level <= 10; level++)
            Make("lock_" + level, true, levels);
        levels.AddComponent<Unlocl_level_Images>().levels = levels;
        Make("demoTest").AddComponent<demoTest>();
    }

    static void Level()
    {
        var van = Make("van");
        van.tag = "Player";
        van.AddComponent<Rigidbody>();
        var play = van.AddComponent<Game_Play>();
        van.AddComponent<Play2>().fall = Make("fall", false);
        // Position is a plain field here, so the doors sit at x −1 and 1 regardless of their
        // parent.
        Make("Door1", true, van).transform.position = new Vector3(-1, 0, 0);
        Make("Door2", true, van).transform.position = new Vector3(1, 0, 0);
        // Each pick-up passenger is nearer its own door: passenger1 at (−4, 0, 3) is √18 ≈ 4.24
        // from Door1 and √34 ≈ 5.83 from Door2. The drop passengers stand at z −3.
        play.passenger1 = Passenger("passenger1", new Vector3(-4, 0, 3), Passengerscript.gender.Male);
        play.passenger2 = Passenger("passenger2", new Vector3(4, 0, 3), Passengerscript.gender.Female);
        play.passenger1_drop = Passenger("passenger1_drop", new Vector3(-4, 0, -3), Passengerscript.gender.Female);
        play.passenger2_drop = Passenger("passenger2_drop", new Vector3(4, 0, -3), Passengerscript.gender.Male);
        play.Canvas = Make("Canvas");
        var pause = Make("pause_panel", false);
        pause.AddComponent<audio_on_off>();
        play.Canvas.AddComponent<CanvesScripts>().pause_panel = pause;
        play.level_complete = Make("level_complete", false);
        play.level_complete.AddComponent<Unlock_level>();
        play.level_faild = Make("level_faild", false);
        play.van_fall = Make("van_fall", false);
        // The tests expect arriving at stop1 to show stop_cube1 and hide Pick_cube, and an early
        // drop-off to hide only stop_cube2, so these start in opposite states.
        play.stop_cube1 = Make("stop_cube1", false);
        play.stop_cube2 = Make("stop_cube2");
        play.Pick_cube = Make("Pick_cube");
        play.life = Make("life").AddComponent<Slider>();
        var timer = Make("timer").AddComponent<Timer1>();
        timer.time = timer.gameObject.AddComponent<Text>();
        timer.game_over = Make("game_over", false);
        var man = Make("man");
        man.AddComponent<Animation>();
        var walker = man.AddComponent<MAn>();
        walker.man = man;
        walker.Level_complete = play.level_complete;
        Make("Rotate").AddComponent<Rotate>();
        // Each trigger or collision target gets one active object named and tagged alike, so enter
        // and hit can find it; the van carries Player.
        foreach (var tag in new[] { "stop1", "Level_complete", "Van_fall", "gameOver", "fall", "Hit" })
            Make(tag).tag = tag;
    }

    static Passengerscript Passenger(string name, Vector3 position, Passengerscript.gender gender)
    {
        var passenger = Make(name);
        passenger.transform.position = position;
        passenger.AddComponent<Animation>();
        var script = passenger.AddComponent<Passengerscript>();
        script.busDoor = new Transform[2];
        script.speedMoving = 2;
        script.Gender = gender;
        return script;
    }
}
