// The player host: it plays the Unity engine's part for the game's scripts. It lays out the scenes in
// code, with only the objects and fields that the scripts use, runs the frames and takes typed input.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Player
{
    public static void Main()
    {
        Start();
        // Runs until Application.Quit sets Engine.quit or standard input ends, since ReadLine then
        // gives null.
        for (string line; !Engine.quit && (line = Console.ReadLine()) != null;)
            Do(line);
    }

    /// <summary>
    /// Registers the build list and loads its first scene, splash.
    /// </summary>
    public static void Start() => Engine.Boot(("splash", Splash), ("mainmenu", MainMenu), ("Levelselection", LevelSelection),
        ("mainscene", MainScene), ("gameover", EndScreen), ("gamecomplete", EndScreen));

    /// <summary>
    /// One typed command: NAME [n], wait SECONDS, touch A B or show A. A press or a touch takes a frame.
    /// </summary>
    public static void Do(string line)
    {
        // RemoveEmptyEntries lets extra spaces pass. A blank line gives no words and matches no
        // branch, so it does nothing and runs no frame.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Invariant culture makes "wait 0.5" parse the same in every locale. Run rounds to whole
        // 1/60 s frames, so wait 1 runs 60 frames and wait 0.005 runs none. A wait whose number
        // fails to parse falls through to Press as a method named wait.
        if (words.Length == 2 && words[0] == "wait" && double.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
            Engine.Run(seconds);
        else if (words.Length == 3 && words[0] == "touch")
        {
            // Find prints a line for a missing name and the contact is skipped; Engine.Touch also
            // skips it when either object is hidden.
            GameObject a = Find(words[1]), b = Find(words[2]);
            if (a != null && b != null)
                Engine.Touch(a, b);
            // The frame runs even when no contact was made, so a touch command always advances
            // time by one step.
            Engine.Step();
        }
        else if (words.Length == 2 && words[0] == "show")
            Show(Find(words[1]));
        else if (words.Length > 0)
            Press(words);
    }

    /// <summary>
    /// The active object of that name, else a hidden one in a shown place, else any.
    /// </summary>
    public static GameObject Find(string name)
    {
        var named = Engine.Objects.Where(o => o.name == name).ToList();
        // For example, take two objects named gate, one under a hidden parent and one hidden
        // itself at the top level. The second is picked, because only its parent test passes.
        var found = named.FirstOrDefault(o => o.activeInHierarchy)
            ?? named.FirstOrDefault(o => o.transform.parent == null || o.transform.parent.gameObject.activeInHierarchy)
            ?? named.FirstOrDefault();
        if (found == null)
            Console.WriteLine("no object " + name);
        return found;
    }

    /// <summary>
    /// A button press: the public method of that name on a script of the scene, unless its button is not interactable.
    /// </summary>
    static void Press(string[] words)
    {
        // Scripts are searched in object order, and the first whose own class declares a public
        // instance method of that name wins. DeclaredOnly keeps inherited members such as Invoke
        // or print from counting as commands.
        var (script, method) = Engine.Objects.SelectMany(o => o.GetComponents<MonoBehaviour>())
            .Select(s => (s, s.GetType().GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)))
            .FirstOrDefault(found => found.Item2 != null);
        int n = 0;
        // A one-word command needs a method with no parameter. A two-word command needs one
        // parameter, and its second word must parse as an int: level_start 2 gives n = 2, while
        // level_start x is refused.
        if (method == null || method.GetParameters().Length != words.Length - 1 || words.Length == 2 && !int.TryParse(words[1], out n))
        {
            Console.WriteLine("unknown command " + string.Join(" ", words));
            return;
        }
        // Only two commands are gated by a button: hit on the movement script by its hitdonkey,
        // and level_start n by the field level(n+1). So level_start 0 checks level1 and
        // level_start 2 checks level3.
        var button = script is movement drive && words[0] == "hit" ? drive.hitdonkey
            : words[0] == "level_start" ? Field(script, "level" + (n + 1)) as Button : null;
        // && binds first. So level_start with no such field (n = 10 looks for level11) is refused,
        // as is any gated command whose button is not interactable; commands with no button pass.
        if (words[0] == "level_start" && button == null || button?.interactable == false)
        {
            Console.WriteLine("no interactable button for " + string.Join(" ", words));
            return;
        }
        method.Invoke(script, words.Length == 2 ? new object[] { n } : null);
        // One frame follows so that Update, due Invokes, destroys and any scene load the press
        // asked for take effect before the next command.
        Engine.Step();
    }

    static void Show(GameObject o)
    {
        if (o == null)
            return;
        // Shown means activeInHierarchy, so an object that is active itself but sits under a
        // hidden parent reads hidden.
        var state = $"{o.name}: {(o.activeInHierarchy ? "shown" : "hidden")}, position {o.transform.position}, rotation {o.transform.rotation}";
        if (o.GetComponent<Text>() is Text text)
            state += ", text " + text.text;
        if (o.GetComponent<Button>() is Button button)
            state += button.interactable ? ", interactable" : ", not interactable";
        if (o.GetComponent<Animation>() is Animation animation)
            state += ", playing " + animation.clip;
        if (o.GetComponent<Animator>() is Animator animator)
            state += animator.enabled ? ", animating" : ", not animating";
        Console.WriteLine(state);
    }

    static void Splash()
    {
        Obj("splash").AddComponent<splash>();
        // The unit id is set before Awake runs, because Engine.Load runs the layout first and only
        // then awakens scripts. So every field set in these layouts is in place for Awake and
        // Start.
        Obj("AdmobAddsCalling").AddComponent<AdmobAddsCalling>().adUnitId = "splash-banner";
    }

    static void MainMenu()
    {
        // Fill first makes the menu's blank objects. The three are then hidden while
        // Engine.building is set, so no shown or hidden lines are printed.
        var menu = Fill(Obj("mainmenu").AddComponent<mainmenu>());
        menu.option.SetActive(false);
        menu.loading.SetActive(false);
        menu.soundoff.SetActive(false);
    }

    /// <summary>
    /// Page 1 shown and only its level button interactable.
    /// </summary>
    static void LevelSelection()
    {
        var selection = Fill(Obj("missionselection").AddComponent<missionselection>());
        selection.loading.SetActive(false);
        // Pages 2 to 10 are hidden and their buttons locked. The script needs Level, select,
        // holder and level fields for each n up to 10, as a missing one reads null and the call on
        // it throws.
        for (int n = 2; n <= 10; n++)
        {
            foreach (var page in new[] { "Level", "select", "holder" })
                ((GameObject)Field(selection, page + n)).SetActive(false);
            ((Button)Field(selection, "level" + n)).interactable = false;
        }
    }

    static void MainScene()
    {
        var donkey = Obj("donkey");
        donkey.tag = "donkey";
        var drive = donkey.AddComponent<movement>();
        drive.donkey = donkey;
        drive.moveSpeed = 2;
        // Fill runs after donkey is set, as it fills only null fields. The donkey has no parent,
        // so the blanks Fill makes here are top-level.
        Fill(drive);
        drive.zebra.AddComponent<Animation>();
        drive.guy.AddComponent<Animation>();
        drive.cart.AddComponent<Animator>();
        drive.hitsound.SetActive(false);

        var canvas = Obj("canvas");
        var time = Obj("time", canvas);
        var countdown = time.AddComponent<timer>();
        countdown.timetext = time.AddComponent<Text>();
        countdown.timeLeft = 120;
        var donkeycam = Obj("donkeycam");
        donkeycam.transform.position = new Vector3(0, 10, -20);
        var follow = donkeycam.AddComponent<csFollowCamera>();
        follow.target = donkey.transform;
        follow.height = 3;
        follow.Distance = 8;
        var pausing = Obj("pause", canvas).AddComponent<pause>();
        pausing.donkey = donkey;
        // pause sits under canvas, so Fill puts pausescreen, loading and its other blanks under
        // canvas too.
        Fill(pausing);
        pausing.pausescreen.SetActive(false);
        pausing.loading.SetActive(false);
        var pointer = Obj("arrow").AddComponent<arrow>();
        pointer.transform.position = new Vector3(0, 2, 0);

        var unlocking = Obj("levelunlocking").AddComponent<levelunlocking>();
        unlocking.levels = new GameObject[10];
        for (int k = 0; k < unlocking.levels.Length; k++)
        {
            var layout = unlocking.levels[k] = Obj("layout" + (k + 1), unlocking.gameObject);
            layout.SetActive(false);
            var startpoint = Obj("startpoint", layout);
            // k = 0 puts startpoint at (0, 0, 40) and lastpoint at (30, 0, 80); k = 3 gives (-30,
            // 0, 40) and (30, 0, 110).
            startpoint.transform.position = new Vector3(-10 * k, 0, 40);
            var lastpoint = Obj("lastpoint", layout);
            lastpoint.transform.position = new Vector3(30, 0, 80 + 10 * k);
            lastpoint.SetActive(false);

            var carry = startpoint.AddComponent<carrycollider>();
            carry.startpoint = startpoint;
            carry.lastpoint = lastpoint;
            carry.test = drive;
            carry.time = time;
            carry.donkeycam = donkeycam;
            carry.canvas = canvas;
            // The links set above are kept. carryguy, carryguycam, things and other unset fields
            // become blanks under this layout, the startpoint's parent.
            Fill(carry);
            carry.carryguy.SetActive(false);
            carry.carryguy.AddComponent<destroycarryguy>().carryguy = carry.carryguy;
            carry.carryguycam.SetActive(false);
            carry.things.SetActive(false);

            var unload = lastpoint.AddComponent<unloadcollider>();
            unload.lastcheckpoint = lastpoint;
            // unload shares carry's things object, so Fill makes no second one.
            unload.things = carry.things;
            unload.test = drive;
            unload.time = time;
            unload.donkeycam = donkeycam;
            unload.canvas = canvas;
            Fill(unload);
            unload.unloadguy.SetActive(false);
            unload.unloadguycam.SetActive(false);
            unload.level.SetActive(false);
            // Layout k+1 gets the type named level(k+2): layout1 gets level2, up to layout9 with
            // level10, and layout10 gets none. GetType gives null for a missing name, so types
            // level2 to level10 must exist in that assembly.
            if (k < 9)
                unload.level.AddComponent(typeof(levelunlocking).Assembly.GetType("level" + (k + 2)));

            // Each layout fills two arrow pairs: k = 0 sets target and target1, and k = 9 sets
            // target18 and target19.
            Aim(pointer, 2 * k, startpoint);
            Aim(pointer, 2 * k + 1, lastpoint);
        }

        var waypoints = Obj("waypoints");
        foreach (var (name, x, z) in new[] { ("way1", -30, 60), ("way2", 30, 60), ("way3", 30, 0) })
        {
            var way = Obj(name, waypoints);
            way.tag = "way";
            way.transform.position = new Vector3(x, 0, z);
        }
        var car = Obj("car");
        car.tag = "enemy";
        car.transform.position = new Vector3(-30, 0, 0);
        var traffic = car.AddComponent<trafic>();
        traffic.speed = 8;
        traffic.waypoints = waypoints.transform;
    }

    /// <summary>
    /// The same end screen serves gameover and gamecomplete.
    /// </summary>
    static void EndScreen() => Fill(Obj("gameover").AddComponent<gameover>()).loading.SetActive(false);

    static GameObject Obj(string name, GameObject parent = null)
    {
        var o = new GameObject(name);
        o.transform.parent = parent?.transform;
        return o;
    }

    static object Field(object script, string name) => script.GetType().GetField(name)?.GetValue(script);

    /// <summary>
    /// Gives each unset public GameObject, Transform, Button or Text field a blank object named after
    /// the field, beside the script's own object.
    /// </summary>
    static T Fill<T>(T script) where T : Component
    {
        // Fields that already hold a value keep it, so links set before Fill survive. Fields of
        // other types stay null.
        foreach (var field in typeof(T).GetFields().Where(f => f.GetValue(script) == null))
        {
            var type = field.FieldType;
            if (type != typeof(GameObject) && type != typeof(Transform) && type != typeof(Button) && type != typeof(Text))
                continue;
            // The blank goes under the script object's parent, not under the script object, so a
            // top-level script gets top-level blanks.
            var o = Obj(field.Name, script.transform.parent?.gameObject);
            // A GameObject field gets the object, a Transform field its transform, and a Button or
            // Text field a new component added to it.
            field.SetValue(script, type == typeof(GameObject) ? o : type == typeof(Transform) ? o.transform : o.AddComponent(type));
        }
        return script;
    }

    /// <summary>
    /// Sets the arrow's i-th pair: target / targetobj, target1 / target1obj and so on.
    /// </summary>
    static void Aim(arrow pointer, int i, GameObject target)
    {
        // GetField gives null for a missing name and the call on it throws, so the arrow script
        // needs both fields of every pair passed in.
        var name = i == 0 ? "target" : "target" + i;
        typeof(arrow).GetField(name).SetValue(pointer, target.transform);
        typeof(arrow).GetField(name + "obj").SetValue(pointer, target);
    }
}
