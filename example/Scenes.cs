using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The host's part: builds each scene's objects in the build order that the scripts' LoadLevel
/// calls use, attaches the scripts and sets their fields, and plays frames with the user's input.
/// </summary>
public static class Scenes
{
    public static void Build(int scene)
    {
        if (scene == 0)
            MainMenu();
        else if (scene == 1)
            Add<levelselection>(Sounding("LevelSelection"));
        else if (scene >= 2 && scene <= 5)
            Battle(scene);
        else if (scene == 6)
            Add<Menu1>(Sounding("Menu", typeof(Rigidbody)));
        else
            throw new ArgumentOutOfRangeException(nameof(scene), scene, "no such scene");
    }

    static void MainMenu()
    {
        var menu = Add<PlayButton>(Sounding("Menu"));
        var weaponCam = Sounding("WeaponCamera", typeof(Camera));
        var showcase = Add<Waeponcam>(weaponCam);
        menu.mainCam = showcase.mainCam = Make("MainCamera", null, typeof(Camera));
        menu.weaponCam = showcase.weaponCam = weaponCam;
        menu.ArmyweaponCam = showcase.ArmyCam = Make("ArmyCamera", null, typeof(Camera));
        showcase.Rocket = Make("Rocket", weaponCam, typeof(WeaponRotation));
        showcase.Gun = Make("Gun", weaponCam, typeof(WeaponRotation1));
        showcase.Ak = Make("Ak", weaponCam, typeof(WeaponRotation2));
        showcase.Heli = Make("Heli", weaponCam);
        showcase.Perashoot = Make("Perashoot", weaponCam);
        showcase.Jeeps = Make("Jeeps", weaponCam);
        showcase.gunEnemy = Make("gunEnemy", weaponCam);
        showcase.FlameThrougherEnemy = Make("FlameThrougherEnemy", weaponCam);
        showcase.RifleEnemy = Make("RifleEnemy", weaponCam);
    }

    /// <summary>
    /// The player at the origin facing the enemiesCamp, two enemies straight ahead: a body that
    /// the enemies find and hit, and at its centre the camera that shoots.
    /// </summary>
    static void Battle(int scene)
    {
        var body = Make("Player", null, typeof(CharacterController), typeof(FirstPersonControl));
        body.tag = "Player";
        // Large enough for the enemies' attack ray, cast half a unit above their pivot.
        body.GetComponent<CharacterController>().radius = 1;
        var player = Sounding("Main Camera", typeof(Camera));
        player.transform.parent = body.transform;
        player.tag = "MainCamera";
        var properties = player.AddComponent<PlayerProperties>();
        properties.GunMachine = Make("GunMachine", player, typeof(Animation));
        properties.GunTT = Make("GunTT", player, typeof(Animation));
        properties.RL = Make("RL", player, typeof(Animation));
        properties.GunTT.SetActive(false);
        properties.RL.SetActive(false);
        var fire = Add<PlayerFire>(player);
        fire.SPlayerProperties = properties;
        fire.character = body.GetComponent<CharacterController>();
        fire.fpcScript = body.GetComponent<FirstPersonControl>();
        fire.radarScript = player.AddComponent<RadarSystem>();
        fire.Flash = Make("Flash", properties.GunMachine, typeof(Renderer), typeof(Light));
        fire.rocket = Make("rocket", properties.RL, typeof(Rigidbody));
        fire.rlRocket = Make("rlRocket", properties.RL, typeof(Rigidbody));
        fire.prefebRLPartical = Make("prefebRLPartical", properties.RL);
        fire.prefebRLPartical.SetActive(false);
        fire.JoystickBG = Make("JoystickBG", null);
        fire.JoystickGameObj = Make("JoystickGameObj", null);
        fire.touchPad = Make("touchPad", null);
        fire.damageGO = Make("damageGO", null);
        fire.bloodEffect = Prefab("bloodEffect");

        var camp = Make("enemiesCamp", null);
        var flame = Prefab("flame");
        Enemy(camp, "StaticEnemyRifle", 10, body.transform, properties, flame);
        Enemy(camp, "StaticEnemyGun", 14, body.transform, properties, flame);
        if (scene == 2)
            Add<goto4rthLevel>(Sounding("goto4rthLevel")).enemiesCamp = camp;
        if (scene == 3)
            Add<goTo3rdLevel>(Sounding("goTo3rdLevel")).enemiesCamp = camp;
    }

    static void Enemy(GameObject camp, string tag, float z, Transform player, PlayerProperties properties, GameObject flame)
    {
        var enemy = Sounding(tag, typeof(CapsuleCollider), typeof(Animation), typeof(Rigidbody));
        enemy.tag = tag;
        enemy.transform.parent = camp.transform;
        enemy.transform.localPosition = new Vector3(0, 0, z);
        enemy.transform.rotation = Quaternion.Euler(0, 180, 0);
        // Narrower than the attack ray's height, so one enemy's attack passes over another.
        enemy.GetComponent<CapsuleCollider>().radius = 0.4f;
        var patrol = enemy.AddComponent<PatrolBehavior2>();
        // Added before the AI so that its Start switches the AI off before the AI starts.
        var activation = Add<EnemyScriptActiveDeactive1>(enemy);
        var ai = Add<StaticSandbagEnemyAI>(enemy);
        activation.patrolScript = patrol;
        activation.AIscript = ai;
        activation.player = ai.playerForDist = player;
        activation.enemy = ai.model = ai.enemyForDist = ai.flamePos = enemy.transform;
        ai.flame = flame;
        ai.PlayerPropertiesVar = properties;
    }

    static GameObject Make(string name, GameObject parent, params Type[] components)
    {
        var gameObject = new GameObject(name);
        gameObject.transform.parent = parent?.transform;
        foreach (var type in components)
            gameObject.AddComponent(type);
        return gameObject;
    }

    /// <summary>An object whose script plays sounds, so it has an AudioSource.</summary>
    static GameObject Sounding(string name, params Type[] components) =>
        Make(name, null, components.Append(typeof(AudioSource)).ToArray());

    /// <summary>A prefab: kept out of play, it is only copied.</summary>
    static GameObject Prefab(string name)
    {
        var prefab = Make(name, null);
        prefab.SetActive(false);
        return prefab;
    }

    /// <summary>
    /// Adds the script, with a plain stand-in named after the field in each texture, clip and
    /// skin field that the scene leaves empty.
    /// </summary>
    static T Add<T>(GameObject gameObject) where T : Component
    {
        var script = gameObject.AddComponent<T>();
        foreach (var field in typeof(T).GetFields().Where(f => !f.IsStatic && f.GetValue(script) == null))
        {
            var type = field.FieldType;
            if (type == typeof(Texture) || type == typeof(AudioClip) || type == typeof(AnimationClip))
            {
                var asset = (UnityEngine.Object)Activator.CreateInstance(type);
                asset.name = field.Name;
                field.SetValue(script, asset);
            }
            else if (type == typeof(GUISkin))
                field.SetValue(script, new GUISkin { customStyles = Enumerable.Range(0, 8).Select(_ => new GUIStyle()).ToArray() });
        }
        return script;
    }

    /// <summary>Runs frames with the pointer at (x, y), down or up, and the keys held.</summary>
    public static void Frames(int count, float x, float y, bool down, params KeyCode[] keys)
    {
        Engine.Pointer = new Vector2(x, y);
        Engine.PointerDown = down;
        Engine.Keys.Clear();
        Engine.Keys.UnionWith(keys);
        for (var i = 0; i < count && !Engine.Quitted; i++)
            Engine.Frame();
    }

    /// <summary>The pointer goes down at (x, y) for one frame, then up for one.</summary>
    public static void Click(float x, float y) => Hold(x, y, 1);

    /// <summary>The pointer goes down at (x, y) for the frames, then up for one.</summary>
    public static void Hold(float x, float y, int frames)
    {
        Frames(frames, x, y, true);
        Frames(1, x, y, false);
    }

    public static void Key(KeyCode key, int frames = 1) => Frames(frames, Engine.Pointer.x, Engine.Pointer.y, false, key);

    public static void Wait(float seconds) => Frames((int)Math.Round(seconds * 60), Engine.Pointer.x, Engine.Pointer.y, false);
}
