// The game's scenes, built in code: the objects, wiring, names, tags and layers that the editor's
// scene files would hold, and each button with the handlers its OnClick calls.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>The current scene's buttons: the object pressed and what its OnClick calls.</summary>
    public static readonly Dictionary<string, Tuple<GameObject, Action>> buttons = new Dictionary<string, Tuple<GameObject, Action>>();
    /// <summary>
    /// Start calls Register on every run; this flag keeps the scenes from being added to Host a
    /// second time.
    /// </summary>
    static bool registered;

    /// <summary>
    /// AdDemo builds all five, and they follow adScene in build order, so GVR Ad Scene is 5 and
    /// CubeDemoScene is 9.
    /// </summary>
    public static readonly string[] DemoScenes = { "GVR Ad Scene", "InterstitialScene", "RewardDemoScene", "Standard_sample", "CubeDemoScene" };

    /// <summary>Adds the scenes in build order: 0 MainMenu, 1 levelSelection, 2 scene level2, 3 scene level3, 4 adScene, then the ad demos.</summary>
    public static void Register()
    {
        if (registered)
            return;
        registered = true;
        Add("MainMenu", MainMenu);
        Add("levelSelection", LevelSelection);
        Add("scene level2", () => GameScene(true));
        Add("scene level3", () => GameScene(false));
        Add("adScene", AdScene);
        foreach (string demo in DemoScenes)
            Add(demo, AdDemo);
    }

    static void Add(string name, Action build)
    {
        Host.AddScene(name, () =>
        {
            // Clearing before building leaves only the loading scene's buttons in the table that
            // click looks up.
            buttons.Clear();
            build();
        });
    }

    // ---- building blocks ----

    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        GameObject created = new GameObject(name);
        if (parent != null)
            created.transform.parent = parent.transform;
        // Objects start active. Passing false turns the new object off after it is parented, which
        // hides it and its children from GameObject.Find until a script turns it on.
        created.SetActive(active);
        return created;
    }

    static GameObject Button(GameObject panel, string name, Action onClick)
    {
        GameObject button = Obj(name, panel);
        // Buttons are keyed by name, so a later button with the same name in a scene replaces the
        // earlier one in the table, while the earlier object stays in the scene.
        buttons[name] = Tuple.Create(button, onClick);
        return button;
    }

    static void Buttons(GameObject panel, params Action[] handlers)
    {
        foreach (Action handler in handlers)
            Button(panel, handler.Method.Name, handler);
    }

    static Text Label(string name, GameObject parent)
    {
        return Obj(name, parent).AddComponent<Text>();
    }

    static Image Picture(string name, GameObject parent)
    {
        return Obj(name, parent).AddComponent<Image>();
    }

    static AudioSource Audio(string name, GameObject parent = null)
    {
        return Obj(name, parent).AddComponent<AudioSource>();
    }

    static AudioClip Sound(string name)
    {
        return new AudioClip { name = name };
    }

    static AnimationClip Clip(string name, float length = 1)
    {
        return new AnimationClip { name = name, length = length };
    }

    /// <summary>
    /// Sets radius and isTrigger the same way on whichever collider type is asked for:
    /// CharacterController for the shark and SphereCollider elsewhere.
    /// </summary>
    static T Collider<T>(GameObject owner, float radius, bool trigger) where T : Collider, new()
    {
        T collider = owner.AddComponent<T>();
        collider.radius = radius;
        collider.isTrigger = trigger;
        return collider;
    }

    static hoMove Path(GameObject owner, Vector3 at, float speed, params Vector3[] offsets)
    {
        // AddComponent wakes the script at once, so the object is moved to its start before hoMove
        // is added.
        owner.transform.position = at;
        hoMove path = owner.AddComponent<hoMove>();
        path.speed = speed;
        // The first waypoint is the start, and each offset is added to the start, not to the
        // previous point. At (0,0,15) with a school's offsets (2,0,0), (2,0,2) and (0,0,2), the
        // waypoints are (0,0,15), (2,0,15), (2,0,17) and (0,0,17), a two-unit square.
        path.waypoints = new Vector3[offsets.Length + 1];
        path.waypoints[0] = at;
        for (int i = 0; i < offsets.Length; i++)
            path.waypoints[i + 1] = at + offsets[i];
        return path;
    }

    // ---- MainMenu ----

    static void MainMenu()
    {
        GameObject canvas = Obj("Canvas");
        GameObject menuObject = Obj("MainMenu");
        MainMenuScript menu = menuObject.AddComponent<MainMenuScript>();
        // The menu object gets its own AudioSource alongside the clickSound clip.
        menuObject.AddComponent<AudioSource>();
        menu.clickSound = Sound("click");
        menu.BgMusic = Audio("bgMusic");
        menu.underWaterAudio = Audio("underWaterAudio");
        menu.soundOn = new Sprite { name = "soundOn" };
        menu.soundOff = new Sprite { name = "soundOff" };
        menu.musicOn = new Sprite { name = "musicOn" };
        menu.musicOff = new Sprite { name = "musicOff" };

        menu.menuPanel = Obj("menuPanel", canvas);
        menu.cashText = Label("cash", menu.menuPanel);
        // menuPanel is the only panel left active, and its six buttons take their handlers' names.
        Buttons(menu.menuPanel, menu.playBtnFtn, menu.openSettingPanel, menu.openMorePanel, menu.privacyPolicyFtn, menu.MoreGamesFtn, menu.shareFtn);

        // The other panels start off, so Find misses them until a menu handler turns one on.
        menu.settingPanel = Obj("settingPanel", canvas, false);
        // The sound and music buttons carry the Images that the script gets as soundBG and
        // musicBG, alongside the on and off sprites set above.
        menu.soundBG = Button(menu.settingPanel, "soundFtn", menu.soundFtn).AddComponent<Image>();
        menu.musicBG = Button(menu.settingPanel, "musicFtn", menu.musicFtn).AddComponent<Image>();
        Buttons(menu.settingPanel, menu.closeSettingPanel);

        menu.morePanel = Obj("morePanel", canvas, false);
        Buttons(menu.morePanel, menu.beeGamePromo, menu.spaceJourneyPromo, menu.closeMorePanel);

        menu.quitPanel = Obj("quitPanel", canvas, false);
        Buttons(menu.quitPanel, menu.YesQuit, menu.NoQuit);

        menu.loadingBarPanel = Obj("loadingBarPanel", canvas, false);
        menu.LoadingBar = Picture("loadingBar", menu.loadingBarPanel);
        menu.nativeFrame = Obj("nativeFrame", canvas, false);

        // The ad buttons sit on their own root object but join the same table as the menu's
        // buttons.
        AdButtons(Obj("adInitialize").AddComponent<adInitialize>());
    }

    static void AdButtons(adInitialize ads)
    {
        Buttons(ads.gameObject, ads.showOguryFtn, ads.requestAdmobRewarded, ads.showAdmobRewarded, ads.hideNativeAd, ads.hideLargeAd,
            ads.hideSmallNativeAd, ads.hideMediumNativeAd, ads.showSmallNativeAd, ads.showmediumNativeAd, ads.showlargeNativeAd,
            ads.showAdmobBanner, ads.gvrFtn, ads.hideAdmobBanner, ads.loadAdmobInterstitial, ads.showAdmobInterstitial, ads.showUnityAD,
            ads.showStartApp, ads.showApplovin, ads.loadApplovin, ads.showRewardedApplovin, ads.showHeyzap, ads.showTestSuite, ads.VSAds,
            ads.initAirpush, ads.airpushsmartWallAD, ads.airpushShowAD);
    }

    // ---- levelSelection ----

    static void LevelSelection()
    {
        GameObject canvas = Obj("Canvas");
        GameObject selectionObject = Obj("levelSelection");
        levelSelectionScript selection = selectionObject.AddComponent<levelSelectionScript>();
        selectionObject.AddComponent<AudioSource>();
        selection.clickSound = Sound("click");
        selection.BGMusic = Audio("bgMusic");
        selection.underWaterAudio = Audio("underWaterAudio");
        selection.loadingBarPanel = Obj("loadingBarPanel", canvas, false);
        selection.LoadingBar = Picture("loadingBar", selection.loadingBarPanel);
        selection.leftLoadingBar = Picture("leftloadingBar", selection.loadingBarPanel);
        selection.nativeFrame = Obj("nativeFrame", canvas, false);
        for (int level = 1; level <= 8; level++)
        {
            // Each pass needs its own copy, because the lambdas would otherwise all share the one
            // loop variable and, when run after the loop, all pass 9.
            int id = level;
            GameObject button = Button(canvas, "level" + id, () => selection.levelSelectftn(id));
            // Each level button gets a levelPreferences whose lockImage is a child object named
            // like level3Lock.
            button.AddComponent<levelPreferences>().lockImage = Obj("level" + id + "Lock", button);
        }
        Buttons(canvas, selection.backBtnFtn, selection.playBtnFtn);
    }

    // ---- the game scenes ----

    /// <summary>scene level2 (levels 1-5, scene2 set): fish schools, enemies with a squid, mines. scene level3 (levels 6-8): dolphins and orca predators.</summary>
    static void GameScene(bool scene2)
    {
        // The bite clip lasts 0.5, while the swim and hit clips keep the default of 1; the swim
        // clip is also shared with startManager below.
        AnimationClip swim = Clip("PA_SharkSwimClip"), bite = Clip("PA_SharkBiteClip", 0.5f), hit = Clip("PA_SharkHitClip");
        AnimationClip camLevelClear = Clip("camLevelClear", 3);

        // The shark rig: the root swims and turns, the head follows the headset.
        GameObject rig = Obj("sharkRig");
        rig.tag = "Player";
        rig.layer = 9;
        Collider<CharacterController>(rig, 1, false);
        sharkControl control = rig.AddComponent<sharkControl>();
        rig.AddComponent<manualRotate>().rotateSpeed = 90;
        sharkAttackScript attack = rig.AddComponent<sharkAttackScript>();
        GameObject head = Obj("head", rig);
        control.child = head.transform;
        VRCamera vrCamera = head.AddComponent<VRCamera>();
        // The head's VRCamera and the camera shake start disabled. Turning a script on later sends
        // it OnEnable through Behaviour.enabled, provided it has awoken and its object is active.
        vrCamera.enabled = false;
        GameObject cameraRig = Obj("cameraRig", head);
        Animation cameraAnimation = cameraRig.AddComponent<Animation>();
        cameraShake shake = cameraRig.AddComponent<cameraShake>();
        shake.enabled = false;
        shake.camTransform = Obj("leftEyeCamera", cameraRig).transform;
        shake.camTransform1 = Obj("rightEyeCamera", cameraRig).transform;
        GameObject pauseCamera = Obj("pauseCamera", head, false);
        GameObject deathObject = Obj("sharkDeath", rig);
        // The model is a child of sharkDeath, whose own Animation is given to attack as
        // sharkDeathObj below.
        GameObject model = Obj("shark", deathObject);
        model.AddComponent<Animation>();
        attackEffects effects = model.AddComponent<attackEffects>();
        effects.sharkMesh = model.AddComponent<SkinnedMeshRenderer>();
        effects.itsAudio = model.AddComponent<AudioSource>();
        effects.sharkAttackControl = attack;
        effects.camShakeScript = shake;
        effects.greenColor = new Color(0, 1, 0);
        effects.darkGreenColor = new Color(0, 0.4f, 0);
        effects.shark = model.transform;
        effects.hitAnim = hit;
        effects.hitEffect = Obj("hitEffect", model, false);
        effects.sharkControlScript = control;
        effects.sharkHitSound = Sound("sharkHit");
        effects.sharkDeathSound = Sound("sharkDeath");

        attack.vrCameraScript = vrCamera;
        attack.cameraAnimation = cameraAnimation;
        attack.camLevelClearAnim = camLevelClear;
        attack.parent = rig.transform;
        attack.parentScript = control;
        attack.swimAnimation = swim;
        attack.attackAnimation = bite;
        attack.timeOverAnim = Clip("PA_SharkTimeOverClip");
        attack.shark = model.transform;
        attack.sharkDeathObj = deathObject.AddComponent<Animation>();
        attack.sharkdeathAnim = Clip("PA_SharkDeathClip", 2);
        // scene2 tells the attack script which level set this scene holds.
        attack.scene2 = scene2;

        // The HUD, each panel with its left twin; GUIManager.parent.
        GameObject hud = Obj("HUD");
        // GUIManager is a root object of its own, apart from the HUD that it reaches through
        // parent.
        GUIManager gui = Obj("GUIManager").AddComponent<GUIManager>();
        attack.guiScript = gui;
        gui.vrCameraScript = vrCamera;
        gui.pauseCamera = pauseCamera;
        gui.parent = hud;
        gui.bgMusic = Audio("bgMusic").transform;
        gui.underWaterAudio = Audio("underWaterAudio");

        levelManager level = Obj("levelManager").AddComponent<levelManager>();
        level.gameObject.AddComponent<AudioSource>();
        level.sharkControlScript = control;
        level.sharkAttackScript = attack;
        level.timeOverSound = Sound("timeOver");
        level.timerAnim = Clip("timerPulse");
        level.timerSound = Audio("timerTick");
        // The timer's tick source is created and then turned off at once.
        level.timerSound.gameObject.SetActive(false);

        // Each HUD element is built twice, a plain one and a left twin under the same parent, and
        // both are wired to the same script; all of these panels start off.
        gui.gamePlayPanel = Obj("gamePlayPanel", hud, false);
        gui.leftgamePlayPanel = Obj("leftgamePlayPanel", hud, false);
        control.healthBarFG = Picture("healthBar", gui.gamePlayPanel);
        control.lefthealthBarFG = Picture("lefthealthBar", gui.leftgamePlayPanel);
        control.turnAround = Obj("turnAround", gui.gamePlayPanel, false);
        control.leftturnAround = Obj("leftturnAround", gui.leftgamePlayPanel, false);
        level.fishKilledText = Label("target", gui.gamePlayPanel);
        level.leftfishKilledText = Label("lefttarget", gui.leftgamePlayPanel);
        level.timerImage = Obj("timer", gui.gamePlayPanel);
        level.timerImage.AddComponent<Animation>();
        level.timerFG = Picture("timerFill", level.timerImage);
        level.lefttimerImage = Obj("lefttimer", gui.leftgamePlayPanel);
        level.lefttimerImage.AddComponent<Animation>();
        level.lefttimerFG = Picture("lefttimerFill", level.lefttimerImage);
        level.timOverText = Obj("timeOverText", hud, false);
        level.leftTimeOverText = Obj("lefttimeOverText", hud, false);

        gui.PausePanel = Obj("PausePanel", hud, false);
        Buttons(gui.PausePanel, gui.resumeFtn, gui.restartFtn, gui.menuFtn);
        // Paused and reviveFtn sit on the HUD itself, not on a panel.
        Buttons(hud, gui.Paused, gui.reviveFtn);
        gui.gameOverPanel = Obj("gameOverPanel", hud, false);
        gui.leftgameOverPanel = Obj("leftgameOverPanel", hud, false);
        gui.levelClearPanel = Obj("levelClearPanel", hud, false);
        gui.leftlevelClearPanel = Obj("leftlevelClearPanel", hud, false);
        gui.reloading = Obj("reloading", hud, false);
        gui.leftreloading = Obj("leftreloading", hud, false);
        gui.comingSoon = Obj("comingSoon", hud, false);
        gui.leftcomingSoon = Obj("leftcomingSoon", hud, false);
        gui.statsPanel = Obj("statsPanel", hud, false);
        gui.leftstatsPanel = Obj("leftstatsPanel", hud, false);
        gui.cash = Label("statsCash", gui.statsPanel);
        gui.fishKilled = Label("statsKills", gui.statsPanel);
        gui.leftcash = Label("leftstatsCash", gui.leftstatsPanel);
        gui.leftfishKilled = Label("leftstatsKills", gui.leftstatsPanel);

        // The rewarded-ad (revive) panel, outside the HUD that reviveFtn hides.
        gui.rewardedAd = Obj("rewardedAd", null, false);
        RewardDemoScript reward = gui.rewardedAd.AddComponent<RewardDemoScript>();
        reward.guiScript = gui;
        revivePanelScript revivePanel = gui.rewardedAd.AddComponent<revivePanelScript>();
        revivePanel.rewardedScript = reward;
        Buttons(gui.rewardedAd, reward.backBtn);
        // What the rewarded ad's reward presses.
        Button(gui.rewardedAd, "Continue", () =>
        {
            gui.rewardedAd.SetActive(false);
            gui.parent.SetActive(true);
            level.revive();
            gui.MusicReviveFtn();
            revivePanel.canclInvokeFtn();
        });
        // An empty root object with this name; nothing here holds a reference to it, so only a
        // lookup by name can reach it.
        Obj("VRSetup(Clone)");

        // The intro.
        startManager start = Obj("startManager").AddComponent<startManager>();
        // The level description panel and the fade object start off, as roots outside the HUD.
        start.levelDescriptionPanel = Obj("levelDescriptionPanel", null, false);
        levelDescriptionManager description = start.levelDescriptionPanel.AddComponent<levelDescriptionManager>();
        description.levelNameText = Label("levelName", start.levelDescriptionPanel);
        description.leftlevelName = Label("leftlevelName", start.levelDescriptionPanel);
        description.levelDescription = Label("levelDescription", start.levelDescriptionPanel);
        description.leftlevelDescription = Label("leftlevelDescription", start.levelDescriptionPanel);
        start.fadeOutObj = Obj("fadeOut", null, false);
        start.swimAnimation = swim;
        // This is the Animation already added to the model above, not a new one.
        start.sharkAnimation = model.GetComponent<Animation>();
        start.vrCameraScript = vrCamera;
        start.camAnimation1 = Clip("camIntro1", 3);
        start.camAnimation2 = Clip("camIntro2", 4);
        start.cameraAnimation = cameraAnimation;
        start.gamePlayPanel = gui.gamePlayPanel;
        start.gamePlayPanel1 = gui.leftgamePlayPanel;
        // Named by hand because gui.restartFtn already took the name restartFtn in the pause
        // panel, and a second button with that name would replace its table entry.
        Button(start.levelDescriptionPanel, "startManager.restartFtn", start.restartFtn);
        // The score label sits only on the plain gameplay panel, with no left twin.
        Obj("scoreManager").AddComponent<scoreManager>().scoreText = Label("score", gui.gamePlayPanel);

        if (scene2)
        {
            // Ninety fish, enough for level 5's target; the first three lie ahead of the shark.
            Vector3[] schools = { new Vector3(0, 0, 15), new Vector3(-1, 0, 30), new Vector3(1, 0, 45), new Vector3(20, 0, 20), new Vector3(-20, 0, 25),
                new Vector3(25, 0, -15), new Vector3(-25, 0, -20), new Vector3(10, 0, -40), new Vector3(-10, 0, -45) };
            // Schools are numbered from 1, so the school at (0,0,15) is school1, with fish fish1_0
            // to fish1_9.
            for (int i = 0; i < schools.Length; i++)
                School(i + 1, schools[i]);
            Rigged("enemy1", "enemyFish", new Vector3(3, 0, 20), rig, effects);
            Rigged("enemy2", "enemyFish", new Vector3(-3, 0, 35), rig, effects);
            // The squid flag is set on both scripts of the third enemy.
            riggedfishAttack squid = Rigged("squid", "enemyFish", new Vector3(2, 0, 52), rig, effects);
            squid.squid = true;
            squid.GetComponent<riggedAttackScript>().squid = true;
            // The mines lie among the schools and enemies ahead of the shark, at z 25 and z 40.
            Mine(1, new Vector3(0, 0, 25), effects);
            Mine(2, new Vector3(5, 0, 40), effects);
        }
        else
        {
            for (int i = 1; i <= 4; i++)
                Dolphin("dolphin" + i, new Vector3(i % 2 == 0 ? -3 : 3, 0, 5 + 10 * i), rig, effects);
            for (int i = 1; i <= 3; i++)
                Orca("orca" + i, new Vector3(i % 2 == 0 ? 4 : -4, 0, 10 + 10 * i), rig, effects);
        }

        // Layer-4 bounds: a ring of overlapping spheres around the arena.
        for (int i = 0; i < 16; i++)
        {
            GameObject bound = Obj("bound" + (i + 1));
            bound.layer = 4;
            // Sixteen steps of 22.5 degrees make a full circle of radius 85. Neighbouring centres
            // lie about 33 apart, less than the 40 of two radii, so the spheres overlap.
            bound.transform.position = Quaternion.Euler(0, 22.5f * i, 0) * new Vector3(0, 0, 85);
            Collider<SphereCollider>(bound, 20, false);
        }
    }

    /// <summary>A school of ten fish on a looping path; the fish at sibling index 1 and 9 flee.</summary>
    static void School(int number, Vector3 at)
    {
        GameObject school = Obj("school" + number);
        Path(school, at, 1, new Vector3(2, 0, 0), new Vector3(2, 0, 2), new Vector3(0, 0, 2));
        AudioSource biteAudio = school.AddComponent<AudioSource>();
        // One inactive blood object is shared by the whole school, while each fish also gets its
        // own below.
        GameObject blood = Obj("school" + number + "Blood", null, false);
        Transform[] fish = new Transform[10];
        // The script holds this same array, so the fish filled in by the loop below reach it.
        school.AddComponent<fishParentScript>().childfish = fish;
        for (int i = 0; i < fish.Length; i++)
        {
            GameObject one = Obj("fish" + number + "_" + i, school);
            one.tag = "fish";
            // The fish form two rows of five, 0.4 apart. i % 5 - 2 gives x from -0.8 to 0.8 and i
            // / 5 picks a y of -0.2 or 0.2, so fish 7 sits at (0, 0.2, 0).
            one.transform.localPosition = new Vector3((i % 5 - 2) * 0.4f, i / 5 * 0.4f - 0.2f, 0);
            // Each fish gets a small trigger sphere, not a solid collider like the enemies' 0.5
            // spheres.
            Collider<SphereCollider>(one, 0.3f, true);
            fishAttackScript script = one.AddComponent<fishAttackScript>();
            script.bloodEffect = blood;
            script.itselfBloodEffect = Obj("fish" + number + "_" + i + "Blood", one, false);
            // The school's single AudioSource serves as both playerAudio and biteAudio for every
            // fish.
            script.playerAudio = biteAudio;
            script.biteAudio = biteAudio;
            script.fishDeathSound = Sound("fishDeath");
            script.sharkAttackSound = Sound("sharkAttack");
            fish[i] = one.transform;
        }
    }

    /// <summary>A rigged enemy on a path that chases the shark and hits it on contact.</summary>
    static riggedfishAttack Rigged(string name, string tag, Vector3 at, GameObject rig, attackEffects effects, bool orca = false)
    {
        GameObject enemy = Obj(name);
        enemy.tag = tag;
        // Enemies patrol a single step of 4 ahead of their start at speed 1.5, compared with the
        // schools' speed of 1.
        hoMove path = Path(enemy, at, 1.5f, new Vector3(0, 0, 4));
        Collider<SphereCollider>(enemy, 0.5f, false);
        GameObject model = Obj(name + "Model", enemy);
        riggedfishAttack chase = enemy.AddComponent<riggedfishAttack>();
        // Both player and playerPosition point at the transform of the shark rig's root.
        chase.player = rig.transform;
        chase.playerPosition = rig.transform;
        chase._transform = enemy.transform;
        chase.attackSpeed = 3;
        chase.homoveScript = path;
        chase.child = model.transform;
        chase.swimAnimation = Clip(name + "Swim");
        chase.attackAnimation = Clip(name + "Bite");
        chase.orca = orca;
        riggedAttackScript hit = enemy.AddComponent<riggedAttackScript>();
        hit.parentScript = chase;
        hit.playerAttackScript = effects;
        hit.attackSound = enemy.AddComponent<AudioSource>();
        // Orcas animate through an Animator and an orcaAnimationScript on the model. The other
        // enemies use an Animation, with a riggedFishAnimationSpeed on the enemy that is given the
        // model and the swim clip.
        if (orca)
        {
            model.AddComponent<Animator>();
            model.AddComponent<orcaAnimationScript>();
        }
        else
        {
            model.AddComponent<Animation>();
            riggedFishAnimationSpeed speed = enemy.AddComponent<riggedFishAnimationSpeed>();
            speed._transform = model.transform;
            speed.swimAnim = chase.swimAnimation;
        }
        return chase;
    }

    static void Dolphin(string name, Vector3 at, GameObject rig, attackEffects effects)
    {
        // Dolphins are tagged fish, like the school fish, while the enemies, the squid and the
        // orcas are tagged enemyFish.
        riggedfishAttack chase = Rigged(name, "fish", at, rig, effects);
        chase.dolphin = true;
        // The dolphin flag is set on both scripts, as with the squid.
        chase.GetComponent<riggedAttackScript>().dolphin = true;
        chase.gameObject.AddComponent<dolphinAttackDamage>();
    }

    static void Orca(string name, Vector3 at, GameObject rig, attackEffects effects)
    {
        riggedfishAttack chase = Rigged(name, "enemyFish", at, rig, effects, true);
        // Orcas also get a predatorAttackScript with a death clip of length 2.
        chase.gameObject.AddComponent<predatorAttackScript>().deathAnimation = Clip("orcaDeath", 2);
    }

    static void Mine(int number, Vector3 at, attackEffects effects)
    {
        GameObject mine = Obj("mine" + number);
        mine.transform.position = at;
        mineCollision script = mine.AddComponent<mineCollision>();
        // The mine's 0.5 trigger sphere is the collider that the script gets as boxCol.
        script.boxCol = Collider<SphereCollider>(mine, 0.5f, true);
        script.playerAttackScript = effects;
        // The explosion starts off and the body starts on, both as children of the mine.
        script.explosion = Obj("mine" + number + "Explosion", mine, false);
        script.mineChild = Obj("mine" + number + "Body", mine);
        script.explosionSound = Sound("explosion");
        script.itselfSound = mine.AddComponent<AudioSource>();
    }

    // ---- adScene and the ad SDK's demo scenes ----

    static void AdScene()
    {
        GameObject scene = Obj("adScene");
        scene.AddComponent<timeScaleAdScene>();
        scene.AddComponent<showImmersvAD>();
        // experianceAds gets the CallAdManager on its own separate object, not a component on
        // adScene.
        scene.AddComponent<experianceAds>().myObj = Obj("CallAdManager").AddComponent<CallAdManager>();
        Obj("StartAppBackPlugin").AddComponent<StartAppBackPlugin>();
        // adScene gets the same ad buttons as MainMenu, on a fresh adInitialize.
        AdButtons(Obj("adInitialize").AddComponent<adInitialize>());
    }

    static void AdDemo()
    {
        // All five demo scenes share this build, and their buttons all sit on the clickManagr
        // object.
        clickManagr demo = Obj("clickManagr").AddComponent<clickManagr>();
        Buttons(demo.gameObject, demo.interstitialAD, demo.rewardedVideoFtn, demo.menuFtn, demo.restartFtn, demo.nextFtn, demo.resumeFtn,
            demo.backToAdScene, demo.backToGVRScene, demo.backToCubeDemo);
    }
}
