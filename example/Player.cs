// The start: does the engine host's part. It builds the four scenes in code from the scripts of src/
// (0 menu, 1 difficulty, 2 game, 3 ball selection), loads scene 0 and runs frames on the commands typed
// on standard input. Art is left blank; every object is a box given by its position and scale.
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Player
{
    public static void Main()
    {
        Start();
        string line;
        // Reads commands until standard input ends or a command leaves the game quit; Command
        // itself prints "quit" in that case, so the loop body is empty.
        while ((line = System.Console.ReadLine()) != null && Command(line)) { }
    }

    /// <summary>
    /// Clears Engine.quit, which both Frames and Command stop on, hands Build to the engine as its
    /// scene builder, loads scene 0 and runs one frame before any command is read.
    /// </summary>
    public static void Start()
    {
        Engine.quit = false;
        Engine.buildScene = Build;
        Engine.Load(0);
        Frames(1);
    }

    /// <summary>Runs one command line; false once the game has quit.</summary>
    public static bool Command(string line)
    {
        // Trimming first keeps leading spaces from giving an empty command, and splitting into at
        // most two parts keeps the argument's inner spaces: "tap 120 80" gives the command "tap"
        // and the argument "120 80", which the tap case splits again.
        var words = line.Trim().Split(' ', 2);
        var argument = words.Length > 1 ? words[1] : "";
        switch (words[0])
        {
            // Blank lines and lines whose first word starts with # do nothing, but the quit check
            // below still runs.
            case "":
            case var comment when comment.StartsWith("#"):
                break;
            case "frames":
                // int.Parse throws on text that is not a whole number, and nothing here catches
                // it, so the exception leaves Command.
                Frames(int.Parse(argument));
                break;
            case "touch":
                var target = GameObject.Find(argument);
                if (target == null) { System.Console.WriteLine("no live object " + argument); break; }
                // Projects the object's world position to screen coordinates and taps there, so a
                // scene script's ray from the touch point passes back through that object's box.
                var point = Camera.main.WorldToScreenPoint(target.transform.position);
                Tap(point.x, point.y);
                break;
            case "tap":
                var xy = argument.Split(' ');
                // Needs two numbers separated by one space; with fewer, xy[1] is out of range.
                Tap(Number(xy[0]), Number(xy[1]));
                break;
            case "escape":
                // Escape is held for one frame and released on the next; ballselection and
                // difficultylevels act on GetKeyUp, so their scene change happens in the second
                // frame.
                Input.keyDown = "escape";
                Frames(1);
                Input.keyDown = null;
                Input.keyUp = "escape";
                Frames(1);
                Input.keyUp = null;
                break;
            case "tilt":
                // Only the x tilt is set, and it stays until the next tilt command; customball
                // smooths it, so the ball speeds up over several frames.
                Input.acceleration = new Vector3(Number(argument), 0, 0);
                break;
            case "show":
                Show();
                break;
            default:
                System.Console.WriteLine("unknown command: " + line + " (frames N, touch NAME, tap X Y, escape, tilt X, show)");
                break;
        }
        // Any frame run above may have set Engine.quit; returning false then ends the loop in
        // Main.
        if (Engine.quit) System.Console.WriteLine("quit");
        return !Engine.quit;
    }

    /// <summary>
    /// The invariant culture makes "12.5" parse the same under any locale.
    /// </summary>
    static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

    static void Frames(int count)
    {
        // Stops early once a frame sets Engine.quit, so a frames command given after a quit runs
        // none.
        for (var i = 0; i < count && !Engine.quit; i++) Engine.Frame();
    }

    static void Tap(float x, float y)
    {
        // A tap is two frames, the first with the touch Began and the second Ended;
        // difficultylevels shrinks a button on the first and acts on the second, and ballselection
        // acts only on Ended.
        foreach (var phase in new[] { TouchPhase.Began, TouchPhase.Ended })
        {
            Input.touches = new[] { new Touch { position = new Vector2(x, y), phase = phase } };
            Frames(1);
        }
        // With no touches, touchCount is zero on later frames, which is when difficultylevels
        // restores its buttons' full size.
        Input.touches = new Touch[0];
    }

    static void Show()
    {
        System.Console.WriteLine("scene " + Application.loadedLevel);
        foreach (var g in Engine.objects)
        {
            // Newlines are printed as \n so each object's text stays on one output line.
            if (g.GetComponent<TextMesh>() is TextMesh mesh) System.Console.WriteLine($"text {g.name}: \"{mesh.text?.Replace("\n", "\\n")}\"");
            if (g.guiText != null) System.Console.WriteLine($"guitext {g.name}: \"{g.guiText.text}\"");
            if (g.animation?.playing != null) System.Console.WriteLine($"animation {g.name}: {g.animation.playing}");
            // TrimEnd drops the trailing space when the renderer has no material.
            if (g.renderer != null) System.Console.WriteLine($"renderer {g.name}: {(g.renderer.enabled ? "on" : "off")} {g.renderer.material?.name}".TrimEnd());
            // Bodies report position and velocity; other objects with a collider report position
            // and scale, the size Box gave them.
            if (g.rigidbody != null) System.Console.WriteLine($"body {g.name} at {g.transform.position} moving {g.rigidbody.velocity}");
            else if (g.GetComponent<Collider>() != null) System.Console.WriteLine($"box {g.name} at {g.transform.position} size {g.transform.localScale}");
        }
        System.Console.WriteLine("gui: " + string.Join(" | ", GUI.drawn));
        System.Console.WriteLine($"AudioListener.pause {AudioListener.pause}, Main_Game.audiovolume {Main_Game.audiovolume}, Main_Game.paused {Main_Game.paused}, " +
            $"Time.timeScale {Time.timeScale}, scoreboard.levels {scoreboard.levels}, Main_Game.totalballs {Main_Game.totalballs}");
        // Counts live objects per name; three objects named tile print as "tile x3".
        System.Console.WriteLine("objects: " + string.Join(", ", Engine.objects.GroupBy(g => g.name).Select(n => n.Key + " x" + n.Count())));
    }

    static void Build(int scene)
    {
        // One AudioSource serves as the click sound for every script in this scene that takes an
        // audioclip.
        var click = new GameObject("click").AddComponent<AudioSource>();
        // All of the scene's scripts sit on this one object.
        var host = new GameObject("scripts");
        if (scene == 0)
        {
            host.AddComponent<playbutton>().audioclip = click;
            Pause(host, click);
            host.AddComponent<ChartBoost>();
            Box("play", 0, 2, 3, 3);
            Box("audio", 4, -6, 1.5f, 1.5f);
            Box("Quit", -4, -6, 1.5f, 1.5f);
            new GameObject("highscore").AddComponent<TextMesh>();
            Muted();
        }
        else if (scene == 1)
        {
            host.AddComponent<difficultylevels>().audioclip = click;
            host.AddComponent<AdmobInterstitial>();
            // These names are the ones difficultylevels finds in Awake and compares with its ray
            // hits, and 8 by 3.2 is the scale it restores while nothing is touched, so the buttons
            // start at rest size.
            foreach (var (name, y) in new[] { ("easy", 6f), ("medium", 2f), ("hard", -2f), ("selectball", -6f) }) Box(name, 0, y, 8, 3.2f);
        }
        else if (scene == 2)
        {
            var game = host.AddComponent<Main_Game>();
            var balls = Enumerable.Range(1, 6).Select(Ball).ToArray();
            var spark = Engine.Prefab(new GameObject("spark"));
            var smoke = Engine.Prefab(new GameObject("killsmoke"));
            // Fills Main_Game's fields tiles0 to tiles19 by reflection; if a name has no matching
            // public field, GetField returns null and SetValue throws.
            for (var i = 0; i < 20; i++) typeof(Main_Game).GetField("tiles" + i).SetValue(game, Tile(i, spark));
            SetBalls(game, balls);
            // Pickup prefabs in the order fast, slow, bonusball, kill; each name also picks the
            // Bonus flag set on it.
            game.bonus = new[] { "fast", "slow", "bonusball", "kill" }.Select(name => Pickup(name, balls, smoke)).ToArray();
            host.AddComponent<scoreboard>().skin = Skin();
            Pause(host, click);
            host.AddComponent<HeyZap>();
            var board = new GameObject("scoreboard");
            board.AddComponent<TextMesh>();
            board.AddComponent<GUIText>();
            new GameObject("t_coins").AddComponent<TextMesh>();
            Box("wall", 0, -13, 16, 1);
            Muted();
        }
        else
        {
            host.AddComponent<ballselection>().audioclip = click;
            host.AddComponent<CallLeadbolt>();
            // Six balls on a 3 by 2 grid: i % 3 picks the column x of -5, 0 or 5, and i / 3 the
            // row y of 3 or -2, so for i = 4 ball-5 sits at (0, -2). Each gets an Animation for
            // ballselection's highlight.
            for (var i = 0; i < 6; i++) Box("ball-" + (i + 1), -5 + i % 3 * 5, 3 - i / 3 * 5, 2, 2).AddComponent<Animation>();
            Box("back-btn", 0, -8, 3, 1.5f);
        }
        var camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();
        // Only the menu and game scenes get cameraoptions.
        if (scene == 0 || scene == 2) camera.AddComponent<cameraoptions>();
    }

    /// <summary>A box with a collider, at z 10 or at its place in the parent.</summary>
    static GameObject Box(string name, float x, float y, float width, float height, Transform parent = null, bool trigger = false)
    {
        var g = new GameObject(name);
        g.transform.parent = parent;
        // Root boxes go to z 10, while child boxes sit at local z 0 on their parent's plane.
        g.transform.localPosition = new Vector3(x, y, parent == null ? 10 : 0);
        g.transform.localScale = new Vector3(width, height, 1);
        g.AddComponent<Collider>().isTrigger = trigger;
        return g;
    }

    static GUISkin Skin() => new GUISkin { customStyles = new[] { new GUIStyle() } };

    static void Muted()
    {
        var muted = new GameObject("muted");
        // Same x and y as the audio button, one unit further along z.
        muted.transform.position = new Vector3(4, -6, 11);
        muted.AddComponent<Renderer>();
        muted.AddComponent<audioenable>();
    }

    static void Pause(GameObject host, AudioSource click)
    {
        var script = host.AddComponent<pause>();
        script.audioclip = click;
        script.skin = Skin();
        var window = new GameObject("pausewindow");
        // The four buttons are children of the window, so they come along with it when the window
        // prefab is used.
        foreach (var (name, x, y) in new[] { ("resumebtn", 0f, 3f), ("mute", 0f, 1f), ("yes", -2f, -1f), ("no", 2f, -1f) }) Box(name, x, y, 3, 1.5f, window.transform);
        script.pausewindow = Engine.Prefab(window);
    }

    static void SetBalls(object script, GameObject[] balls)
    {
        // Copies balls[0] to balls[5] into fields ball_1 to ball_6 by name; Main_Game and Bonus
        // are both filled this way, and Bonus.Awake then gathers the fields into ball_type.
        for (var i = 0; i < 6; i++) script.GetType().GetField("ball_" + (i + 1)).SetValue(script, balls[i]);
    }

    static GameObject Ball(int number)
    {
        // The prefab is named ball_N; Bonus renames its spawned copies to "ball", the name
        // customball and Bonus test for.
        var ball = Box("ball_" + number, 0, 0, 1, 1);
        ball.AddComponent<customball>();
        ball.AddComponent<Rigidbody>().mass = 20;
        ball.AddComponent<Renderer>().material = new Material { name = "ball_" + number + " look" };
        return Engine.Prefab(ball);
    }

    /// <summary>A row of blocks across x -7..7 with a gap of 2 whose place differs between the tiles; every other one has a coin.</summary>
    static GameObject Tile(int number, GameObject spark)
    {
        var tile = new GameObject("tiles" + number);
        tile.AddComponent<tilescount>();
        // gap runs from -6 to 6. Since 7 and 13 share no factor, tiles 0 to 12 get thirteen
        // different gaps, and tiles 13 to 19 repeat those of tiles 0 to 6; for tile 3, 21 % 13 =
        // 8, so gap = 2.
        var gap = number * 7 % 13 - 6;
        // The left block spans -7 to gap - 1 and the right block gap + 1 to 7, leaving a two-unit
        // hole centred on gap: for gap 2 these are -7..1 and 3..7. At gap -6 or 6 one block would
        // have no width, so it is left out.
        if (gap > -6) Box("tile", (gap - 8) / 2f, 0, gap + 6, 1, tile.transform);
        if (gap < 6) Box("tile", (gap + 8) / 2f, 0, 6 - gap, 1, tile.transform);
        if (number % 2 == 0)
        {
            // The coin sits one unit above the row, three units from the hole toward the middle:
            // for tile 2, gap = -5 and the coin is at x = -2. It is a trigger, and customball also
            // leaves "Star Coins" out of its ground check.
            var coin = Box("Star Coins", gap > 0 ? gap - 3 : gap + 3, 1, 1, 1, tile.transform, true);
            coin.AddComponent<coinscript>().spark = spark;
            coin.AddComponent<Animation>();
        }
        return Engine.Prefab(tile);
    }

    static GameObject Pickup(string name, GameObject[] balls, GameObject smoke)
    {
        // A trigger collider, so Bonus gets OnTriggerEnter when a ball passes through.
        var pickup = Box(name, 0, 0, 1, 1, null, true);
        var bonus = pickup.AddComponent<Bonus>();
        // Sets the Bonus bool whose name matches, making this prefab one of the four kinds;
        // customball's ground check skips these names with "(Clone)" added.
        typeof(Bonus).GetField(name).SetValue(bonus, true);
        SetBalls(bonus, balls);
        bonus.killsmoke = smoke;
        pickup.AddComponent<Animation>();
        return Engine.Prefab(pickup);
    }
}
