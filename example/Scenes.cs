// The start's scenes: a builder for each scene name that the scripts load, in build order. Each
// builds the scene's objects with the real scripts of src/, wired as a Unity scene would wire
// them, with the names, tags and colliders that the scripts look up. Art is a named blank Sprite.
using System;
using AndroidAudioBypass;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        SceneManager.AddScene("MainMenu", MainMenu);
        foreach (string t in new[] { "", "t" })
            for (int w = 1; w <= 3; w++)
            {
                int world = w;
                SceneManager.AddScene((w == 1 ? "level" : "level" + w) + t, () => World(world, t));
            }
        foreach (string t in new[] { "", "t" })
            for (int n = 1; n <= 21; n++)
            {
                int grid = n;
                SceneManager.AddScene("levelsilect" + n + t, () => Grid(grid, t));
            }
        foreach (string t in new[] { "", "t" })
            for (int w = 1; w <= 21; w++)
                for (int l = 1; l <= 15; l++)
                {
                    int world = w, level = l;
                    SceneManager.AddScene(w + "." + l + t, () => Level(world, level, t));
                }
    }

    static void MainMenu()
    {
        GameObject cam = Make("Main Camera", 0, 0, "MainCamera");
        cam.AddComponent<Camera>();
        cam.AddComponent<AudioSource>();
        cam.AddComponent<camsound>().m_audioFiles = new[]
        {
            AudioClip.Create("music1", 44100 * 90, 2, 44100, false),
            AudioClip.Create("music2", 44100 * 120, 2, 44100, false),
        };
        cam.AddComponent<camera>();
        Make("defult", 0, 0).AddComponent<defult>();
        Sound("inputsound");
        inputmainmenu menu = Make("inputmainmenu", 0, 0).AddComponent<inputmainmenu>();
        menu.musibotton = Button("musique", -6, -4);
        menu.sonbotton = Button("son", -4, -4);
        Button("play", 0, 1);
        Button("playtimemode", 0, -1);
        Button("exit", 0, -3);
        Button("show", 6, -4).AddComponent<showhide>();
        Button("money+pay", 4, -4).AddComponent<showinter>();
        Counters(false);
    }

    // "level", "level2", "level3" and their "t" twins: seven grids, all but the first sold.
    static void World(int w, string t)
    {
        Sound("inputsound");
        GameObject hintcan = Make("hintcan", 0, 0);
        Button("hintback", 0, -2).transform.parent = hintcan.transform;
        GameObject router = Make("inputlevel", 0, 0);
        router.AddComponent<inputlevel>().hintcan = hintcan;
        router.AddComponent<hint>().hintcan = hintcan;
        paydelock locks = router.AddComponent<paydelock>();
        Button("nextworld", 8, 0);
        Button("backworld", -8, 0);
        Button("levelback", -8, 4);
        Button("aid", 8, 4);
        for (int i = 0; i < 7; i++)
        {
            int n = 7 * (w - 1) + 1 + i;
            GameObject grid = Button("levelsilect" + n + t, -6 + 2 * i, 2);
            if (i == 0) continue;
            grid.SetActive(false);
            GameObject lockObject = Button(n + "pay" + t, -6 + 2 * i, 2);
            delock unlock = lockObject.AddComponent<delock>();
            unlock.lokename = "pay" + n + t;
            unlock.unlock = grid;
            Wire(locks, "pay" + n + t, lockObject);
            Wire(locks, "levelsilect" + n + t, grid);
        }
        Shop();
        Counters(true);
    }

    // "levelsilectN" and "levelsilectNt": fifteen level buttons, named as the grid's script expects.
    static void Grid(int n, string t)
    {
        Sound("inputsound");
        GameObject router = Make("input", 0, 0);
        if (n <= 7 && t == "") router.AddComponent<input>();
        if (n <= 7 && t == "t") router.AddComponent<inputt>();
        if (n > 7 && n <= 14 && t == "") router.AddComponent<inputworld2>();
        if (n > 7 && n <= 14 && t == "t") router.AddComponent<inputworld2t>();
        if (n > 14 && t == "") router.AddComponent<inputworld3>();
        if (n > 14 && t == "t") router.AddComponent<inputworld3t>();
        for (int l = 1; l <= 15; l++)
            Button(n + "." + l + (n == 8 ? t : ""), -6 + 3 * ((l - 1) % 5), 3 - 2 * ((l - 1) / 5));
        Button("levelsilectback", -8, -4);
        Shop();
        Counters(true);
    }

    // Every level "W.L" and "W.Lt": one plain layout, with the moving bricks in "W.2" and the switch
    // bricks in "W.3". Worlds 1 to 7 use inputingame, 8 to 21 inputingame2; no script routes a
    // level of worlds 15 to 21 back to its grid.
    static void Level(int w, int l, string t)
    {
        GameObject cam = Make("Main Camera", 0, 0, "MainCamera");
        cam.AddComponent<Camera>();
        foreach (string tag in new[] { "bgsound", "inputsound", "collision1", "collision2", "collision3", "collision4", "collision5" })
            Sound(tag);

        GameObject pausecan = Make("pausecan", 0, 0);
        GameObject losecan = Make("lose", 0, 0);
        string back = w <= 14 ? "back" + ((w - 1) % 7 + 1) + t : null;
        foreach (var (panel, x, resume) in new[] { (pausecan, -3, "reprendre"), (losecan, 3, "losereprendre") })
        {
            Button(resume, x, 1).transform.parent = panel.transform;
            Button("replay", x, -1).transform.parent = panel.transform;
            if (back != null) Button(back, x, -3).transform.parent = panel.transform;
        }
        CircleCollider2D pauseButton = Round("pause", 8, 5);
        pauseButton.gameObject.AddComponent<pause>();
        CircleCollider2D power1 = Round("power1", 8, 3);
        CircleCollider2D power2 = Round("power2", 8, 1);
        supercold cold = power2.gameObject.AddComponent<supercold>();
        cold.coltex = Label("couldnum", 8, 0);
        cold.could0 = new Sprite("could0");
        cold.could = new Sprite("could");
        cold.couldballpref = Make("couldball", 0, 0).AsPrefab();
        cold.couldballpref.AddComponent<Rigidbody2D>().gravityScale = 0;
        cold.couldballpref.AddComponent<CircleCollider2D>().isTrigger = true;
        cold.couldballpref.AddComponent<SpriteRenderer>();
        cold.couldballpref.AddComponent<couldballmov>();

        // inputingame updates before lose, so a continue's new ball is counted in that frame.
        GameObject router = Make("inputingame", 0, 0);
        Component inputs = w <= 7 ? router.AddComponent<inputingame>() : (Component)router.AddComponent<inputingame2>();
        Wire(inputs, "ball", Ball().AsPrefab());
        Wire(inputs, "pause", pauseButton);
        Wire(inputs, "power1", power1);
        Wire(inputs, "power2", power2);

        lose control = Make("GameControl", 0, 0).AddComponent<lose>();
        control.tt = Label("time", -8, 5);
        control.pause = pauseButton;
        control.power1 = power1;
        control.power2 = power2;
        control.timelose = t == "t";
        control.timetolose = 60;

        GameObject player = Make("player", 0, -4.8f, "Player");
        player.AddComponent<BoxCollider2D>().size = new Vector2(2, 0.4f);
        player.AddComponent<SpriteRenderer>();
        player.AddComponent<playermov>();
        Ball();
        foreach (var (x, y, width, height) in new[] { (-9.5f, 0f, 0.5f, 12f), (9.5f, 0f, 0.5f, 12f), (0f, 5.5f, 19f, 0.5f) })
        {
            GameObject wall = Make("wall", x, y, "Bg");
            wall.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
            wall.AddComponent<bgsound>();
        }
        for (int x = -6; x <= 6; x += 2)
        {
            superbrick stages = Brick("brick", x, 3);
            if (x == 0) stages.sprit = new Sprite("brick cracked");
        }
        pweracier steel = Brick("steel", -8, 3, "acier").AddComponent<pweracier>();
        GameObject[] pickUps = PickUps(cold.couldballpref);
        randompower handout = Make("randompower", 0, 0).AddComponent<randompower>();
        handout.numpower = 110;
        for (int k = 0; k < pickUps.Length; k++)
        {
            Wire(handout, "power" + (k + 2), pickUps[k]);
            if (k < 10) Wire(steel, "power" + (k + 1), pickUps[k]);
        }
        if (l == 2) MovingBricks();
        if (l == 3) SwitchBricks();
        Label("bricknum", 0, 5).gameObject.AddComponent<bricknum>();
        Counters(false);
    }

    // A brick of the row's size; tagged "brick", it carries the superbrick that its scripts expect.
    static superbrick Brick(string name, float x, float y) { return Brick(name, x, y, "brick").AddComponent<superbrick>(); }

    static GameObject Brick(string name, float x, float y, string tag)
    {
        GameObject brick = Make(name, x, y, tag);
        brick.AddComponent<BoxCollider2D>().size = new Vector2(1.6f, 0.5f);
        brick.AddComponent<SpriteRenderer>();
        return brick;
    }

    // "W.2" and "W.2t": a stepping, a drifting, a gliding and a turning brick below the row.
    static void MovingBricks()
    {
        fallingbricks fall = Brick("falling brick", -6, 0).gameObject.AddComponent<fallingbricks>();
        fall.timetofally = 1;
        fall.movey = -0.5f;
        fall.maxy = 1;
        fall.miny = -1.2f;
        fall.timetofallx = 0.5f;
        fall.movex = 0.3f;
        fall.minx = -7;
        fall.maxx = -5.5f;
        Brick("drifting brick", 6, 1).gameObject.AddComponent<fallingrandom>();
        monigbrick moving = Brick("moving brick", 0, 1).gameObject.AddComponent<monigbrick>();
        moving.satrtx = moving.satrty = moving.endx = moving.endy = true;
        moving.start = new Vector3(-2, 1, 0);
        moving.end = new Vector3(2, 2, 0);
        moving.timetolerp = 5;
        moving.timetostart = 1;
        rotatingbrick turning = Brick("turning brick", 4, -1).gameObject.AddComponent<rotatingbrick>();
        turning.therrotpoint = true;
        turning.rotpoint = new Vector3(3, -1, 0);
        turning.rot = new Vector3(0, 0, 1);
        turning.vitese = 2;
    }

    // "W.3" and "W.3t": a switch that slides a brick, two switches that open a door, a switch that
    // shows a hidden group of bricks, and a last brick whose second part appears when it goes.
    static void SwitchBricks()
    {
        onoff slider = Switch(-6, 0);
        slider.satrtx = slider.satrty = slider.endx = slider.endy = true;
        slider.start = new Vector3(-7, 1.5f, 0);
        slider.end = new Vector3(-3, 1.5f, 0);
        slider.timetolerp = 10;
        slider.movhim = Brick("sliding brick", -3, 1.5f).transform;

        GameObject door = Brick("door", 4, 1.5f, "Untagged");
        door.GetComponent<BoxCollider2D>().size = new Vector2(4, 0.5f);
        door.AddComponent<deson>().onoroff = new[] { Switch(2, -1).gameObject, Switch(6, -1).gameObject };

        GameObject group = Make("group", 0, 0);
        foreach (float x in new[] { -1f, 1f }) Brick("hidden brick", x, 1.5f).transform.parent = group.transform;
        brickshowhide toggle = Brick("toggle", 0, -1, "Untagged").AddComponent<brickshowhide>();
        toggle.spriton = new Sprite("toggle on");
        toggle.spritoff = new Sprite("toggle off");
        toggle.bricktosh = group;
        toggle.isshgame = new[] { toggle.gameObject };

        GameObject partOne = Make("part one", 0, 0), partTwo = Make("part two", 0, 0);
        superbrick last = Brick("last brick", 8, 3);
        last.transform.parent = partOne.transform;
        for (int x = -4; x <= 4; x += 2) Brick("brick", x, 4).transform.parent = partTwo.transform;
        parte2 parts = last.gameObject.AddComponent<parte2>();
        parts.creats = new[] { partTwo };
        parts.destroys = new[] { partOne };
    }

    static onoff Switch(float x, float y)
    {
        onoff button = Brick("switch", x, y, "Untagged").AddComponent<onoff>();
        button.spriton = new Sprite("switch on");
        button.spritoff = new Sprite("switch off");
        return button;
    }

    // The pick-ups that bricks drop, in randompower's order, each with the prefabs its scripts spawn.
    static GameObject[] PickUps(GameObject freezeBall)
    {
        GameObject plainBall = Prefab("plain ball", 0, false, true, "ball");
        plainBall.AddComponent<ballsmov>();
        fireball fire = PickUp<fireball>();
        fire.fireballpref = Prefab("fire ball", 0, false, true, "ball");
        fire.fireballpref.AddComponent<CircleCollider2D>().isTrigger = true;
        fire.fireballpref.AddComponent<fireballmov>().ballpref = plainBall;
        exball exploding = PickUp<exball>();
        exploding.exballpref = Prefab("exploding ball", 0, false, true, "ball");
        exballmov explosive = exploding.exballpref.AddComponent<exballmov>();
        explosive.ballpref = plainBall;
        explosive.expref = Make("explosion", 0, 0).AsPrefab();
        explosive.expref.AddComponent<Rigidbody2D>().isKinematic = true;
        explosive.expref.AddComponent<CircleCollider2D>().isTrigger = true;
        explosive.expref.AddComponent<ex>();
        couldball freeze = PickUp<couldball>();
        freeze.couldballpref = freezeBall;
        pinballpower pins = PickUp<pinballpower>();
        pins.pinballpref = Prefab("pinball", 1, false);
        pins.pinballpref.AddComponent<CircleCollider2D>().isTrigger = true;
        pins.pinballpref.AddComponent<pinball>();
        canonpower cannons = PickUp<canonpower>();
        cannons.cannonpref = Make("cannon", 0, 0, "cannon").AsPrefab();
        cannon gun = cannons.cannonpref.AddComponent<cannon>();
        gun.shot = Prefab("shot", 0, true, false);
        gun.shot.AddComponent<shotmov>();
        shorikenpower stars = PickUp<shorikenpower>(false);
        stars.shorikenpref = Prefab("star", 0, true);
        stars.shorikenpref.AddComponent<shoriken>();
        shildpower shield = PickUp<shildpower>();
        shield.shiled = Make("shield", 0, 0).AsPrefab();
        shield.shiled.AddComponent<BoxCollider2D>().size = new Vector2(18, 0.3f);
        shield.shiled.AddComponent<shild>();
        kunai blade = PickUp<kunai>();
        blade.playerdead = Make("paddle remains", 0, 0).AsPrefab();
        return new[]
        {
            PickUp<biger>().gameObject, PickUp<smal>().gameObject, PickUp<speedup>().gameObject,
            PickUp<speeddown>().gameObject, PickUp<speed2>().gameObject, PickUp<invers>().gameObject,
            fire.gameObject, exploding.gameObject, freeze.gameObject, pins.gameObject,
            PickUp<dead>().gameObject, PickUp<invisiblpower>().gameObject, cannons.gameObject,
            stars.gameObject, shield.gameObject, blade.gameObject,
        };
    }

    /// <summary>A falling pick-up; one that times its own end keeps no pwedtimedestroy.</summary>
    static T PickUp<T>(bool removedBelow = true) where T : Component, new()
    {
        GameObject o = Prefab(typeof(T).Name, 1, true, false);
        if (removedBelow) o.AddComponent<pwedtimedestroy>();
        return o.AddComponent<T>();
    }

    static GameObject Prefab(string name, float gravity, bool trigger, bool circle = true, string tag = "Untagged")
    {
        GameObject o = Make(name, 0, 0, tag);
        o.AddComponent<Rigidbody2D>().gravityScale = gravity;
        Collider2D shape = circle ? o.AddComponent<CircleCollider2D>() : (Collider2D)o.AddComponent<BoxCollider2D>();
        if (!circle) ((BoxCollider2D)shape).size = new Vector2(0.6f, 0.3f);
        shape.isTrigger = trigger;
        o.AddComponent<SpriteRenderer>();
        o.AddComponent<Animation>();
        return o.AsPrefab();
    }

    static GameObject Ball()
    {
        GameObject ball = Make("ball", 0, -3.8f, "ball");
        ball.AddComponent<Rigidbody2D>().gravityScale = 0;
        ball.AddComponent<CircleCollider2D>().radius = 0.25f;
        ball.AddComponent<SpriteRenderer>();
        ball.AddComponent<Animation>();
        ball.AddComponent<ballmov>();
        return ball;
    }

    static void Shop()
    {
        Button("supercold+", -3, -4);
        Button("supershoriken+", 3, -4);
    }

    static void Counters(bool stocks)
    {
        Text coins = Label("money", 6, 5);
        coins.gameObject.AddComponent<money>().moneytex = coins;
        if (!stocks) return;
        Text cold = Label("couldnum", 6, 4);
        cold.gameObject.AddComponent<suerpcouldtext>().couldtex = cold;
        Text stars = Label("shuriquennum", 6, 3);
        stars.gameObject.AddComponent<suershoritex>().shoritex = stars;
    }

    static GameObject Make(string name, float x, float y, string tag = "Untagged")
    {
        var o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y, 0);
        return o;
    }

    static GameObject Button(string name, float x, float y)
    {
        GameObject button = Make(name, x, y);
        button.AddComponent<BoxCollider2D>();
        button.AddComponent<Image>();
        return button;
    }

    static CircleCollider2D Round(string name, float x, float y)
    {
        GameObject button = Make(name, x, y);
        button.AddComponent<Image>();
        return button.AddComponent<CircleCollider2D>();
    }

    static Text Label(string name, float x, float y) { return Make(name, x, y).AddComponent<Text>(); }

    static void Sound(string tag) { Make(tag, 0, 10, tag).AddComponent<BypassAudioSource>(); }

    // As the scene sets a field by its name, where a script has many numbered fields.
    static void Wire(Component target, string field, object value)
    {
        target.GetType().GetField(field).SetValue(target, value);
    }
}
