// The four scenes of the build list, built in code in place of Unity's scene files, with every
// field of their scripts set. A button that a script holds in a field is named after the field;
// every other button is named after the method it calls. Menu buttons also play the click sound.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Each build method runs inside SceneManager.Load while PlayerLoop.building is set. So no Awake
/// runs until the whole scene is made and every field is filled.
/// </summary>
static class Scenes
{
    /// <summary>
    /// MenuSounds sets this and Btn reads it for each button it makes. A scene must call MenuSounds
    /// before its first button for its buttons to play the click. Being static, it outlives the
    /// scene that set it.
    /// </summary>
    static AudioScript clickSound;

    internal static List<(string name, Action build)> BuildList()
    {
        // The list order gives the build indices: 0 MainMenu, 1 Car Selection, 2 Level Selection,
        // 3 level1. LoadScene by index or by name resolves against these.
        return new List<(string, Action)> { ("MainMenu", MainMenu), ("Car Selection", CarSelection), ("Level Selection", LevelSelection), ("level1", Level) };
    }

    static GameObject Obj(string name, GameObject parent = null, bool active = true)
    {
        GameObject made = new GameObject(name);
        if (parent != null) made.transform.parent = parent.transform;
        // An inactive object hides itself and its children from GameObject.Find and from Show,
        // since both check activeInHierarchy. SetActive(true) wakes nothing here while the scene
        // is still being built.
        made.SetActive(active);
        return made;
    }

    static Text Label(string name, GameObject parent = null)
    {
        return Obj(name, parent).AddComponent<Text>();
    }

    static Button Btn(string name, GameObject parent, MonoBehaviour script, string method, params object[] args)
    {
        Button button = Obj(name, parent).AddComponent<Button>();
        // The sound is copied to a local, so this handler keeps this scene's AudioScript even
        // after clickSound changes.
        AudioScript sound = clickSound;
        if (sound != null) button.onClick += () => PlayerLoop.Call(sound, "playButtonClickSound");
        // The click sound plays before the method. args reach the method only if it takes
        // parameters, and a method the script lacks is skipped without a message.
        button.onClick += () => PlayerLoop.Call(script, method, args);
        return button;
    }

    /// <summary>A button for each method, each named after it.</summary>
    static void Buttons(GameObject parent, MonoBehaviour script, params string[] methods)
    {
        // A button made here is clicked by its method's name: "click Quit" calls Quit.
        foreach (string method in methods) Btn(method, parent, script, method);
    }

    /// <summary>A panel holding a button for each method.</summary>
    static GameObject Panel(string name, GameObject parent, bool active, MonoBehaviour script, params string[] methods)
    {
        GameObject panel = Obj(name, parent, active);
        Buttons(panel, script, methods);
        return panel;
    }

    static Slider BaseMapSlider(string name, GameObject parent, MonoBehaviour script)
    {
        Slider slider = Obj(name, parent).AddComponent<Slider>();
        // The slider's value is not passed on; BaseMapDist is called with no arguments after each
        // change.
        slider.onValueChanged = value => PlayerLoop.Call(script, "BaseMapDist");
        return slider;
    }

    /// <summary>A menu scene's music and click sound, which its buttons play.</summary>
    static void MenuSounds(GameObject scripts)
    {
        // The AudioScript made here holds both clips, and every button this scene makes after it
        // plays through it.
        clickSound = scripts.AddComponent<AudioScript>();
        clickSound.bgMusic = new AudioClip("bgMusic");
        clickSound.buttonClick = new AudioClip("buttonClick");
    }

    static void MainMenu()
    {
        GameObject scripts = Obj("scripts");
        // Scripts on one object wake, start and update in the order they are added. Here that is
        // Main_Menu_Script, then AudioScript, privacyscript and ads_code.
        Main_Menu_Script menu = scripts.AddComponent<Main_Menu_Script>();
        MenuSounds(scripts);
        privacyscript privacy = scripts.AddComponent<privacyscript>();
        scripts.AddComponent<ads_code>();
        menu.maincanvas = Obj("maincanvas");
        menu.coins_text = Label("coins_text", menu.maincanvas);
        // These two buttons are held in fields, so they are named after the fields and not after
        // soundon and soundoff.
        menu.soundon_btn = Btn("soundon_btn", menu.maincanvas, menu, "soundon").gameObject;
        menu.soundoff_btn = Btn("soundoff_btn", menu.maincanvas, menu, "soundoff").gameObject;
        Buttons(menu.maincanvas, menu, "LoadScene", "Quit", "privacy", "share", "more", "rate", "Truck", "Fahad4x4",
            "Parking", "offroadusamasecond", "OpenIAP", "rateingameopen");
        // Both panels sit at the root and start inactive, so their buttons can't be found or
        // clicked until a script shows the panel.
        menu.quit_canvas = Panel("quit_canvas", null, false, menu, "QuitYes", "QuitNo");
        menu.iap_panel = Panel("iap_panel", null, false, menu, "CloseIAP");
        menu.rtaeinpanel = Obj("rtaeinpanel", null, false);
        menu.Rate_In_Game = Label("Rate_In_Game", menu.rtaeinpanel);
        Buttons(menu.rtaeinpanel, menu, "rateingame", "rateingameclose");
        menu.loadingPanel = Obj("loadingPanel");
        // Unlike the other panels, pppanel starts active, so its Okay button can be clicked right
        // after loading.
        privacy.pppanel = Panel("pppanel", null, true, privacy, "Okay");
    }

    static void CarSelection()
    {
        GameObject scripts = Obj("scripts");
        Car_Selection shop = scripts.AddComponent<Car_Selection>();
        MenuSounds(scripts);
        scripts.AddComponent<ads_code>();
        shop.price_car1 = 1500;
        shop.price_car2 = 2000;
        shop.price_car3 = 2500;
        // Indices 0 to 3 of this array match the four car fields below, and each car gets a
        // CarRotation script.
        GameObject[] cars = new[] { "truck", "combat", "ArmyCar", "Scooter" }.Select(name => Obj(name)).ToArray();
        foreach (GameObject car in cars) car.AddComponent<CarRotation>();
        shop.truck = cars[0];
        shop.combat = cars[1];
        shop.ArmyCar = cars[2];
        shop.Scooter = cars[3];
        shop.coins_text = Label("coins_text");
        shop.locked_img = Obj("locked_img");
        shop.car_lock = Label("car_lock", shop.locked_img);
        shop.next_btn = Btn("next_btn", null, shop, "next").gameObject;
        shop.prev_btn = Btn("prev_btn", null, shop, "prev").gameObject;
        shop.play_btn = Btn("play_btn", null, shop, "map_selection").gameObject;
        shop.unlock_me_btn1 = Btn("unlock_me_btn1", null, shop, "unlock_car_fun1").gameObject;
        shop.unlock_me_btn2 = Btn("unlock_me_btn2", null, shop, "unlock_car_fun2").gameObject;
        shop.unlock_me_btn3 = Btn("unlock_me_btn3", null, shop, "unlock_car_fun3").gameObject;
        // The three control-mode buttons are held as Button components, not as their objects.
        shop.accelerometer_btn = Btn("accelerometer_btn", null, shop, "Accelerometer");
        shop.control_btn = Btn("control_btn", null, shop, "ControlButtons");
        shop.steering_btn = Btn("steering_btn", null, shop, "Steering");
        shop.sl = BaseMapSlider("sl", null, shop);
        shop.ter = Obj("ter").AddComponent<Terrain>();
        // The back button is held in no field, so it is named after its method.
        Buttons(null, shop, "back_btn");
        shop.LoadingPanel = Obj("LoadingPanel");
    }

    static void LevelSelection()
    {
        GameObject scripts = Obj("scripts");
        Level_Selection levels = scripts.AddComponent<Level_Selection>();
        MenuSounds(scripts);
        scripts.AddComponent<ads_code>();
        // There are two locks for three levels. At i=1 levlock[0] goes under "Level 2", at i=2
        // levlock[1] goes under "Level 3", and "Level 1" gets none.
        levels.levlock = new GameObject[2];
        for (int i = 0; i < 3; i++)
        {
            // Each level button passes its 0-based index to LevelSelection, so "Level 2" calls it
            // with 1.
            GameObject button = Btn("Level " + (i + 1), null, levels, "LevelSelection", i).gameObject;
            if (i > 0) levels.levlock[i - 1] = Obj("lock", button);
        }
        Buttons(null, levels, "BackBtn", "game1", "game2", "game3", "add");
        levels.loadingPanel = Obj("loadingPanel");
    }

    static void Level()
    {
        // Clearing clickSound gives the level's buttons no click sound. Without this they would
        // hold the AudioScript of the menu scene that was just dropped.
        clickSound = null;
        GameObject scripts = Obj("scripts");
        play_scene_code game = scripts.AddComponent<play_scene_code>();
        scripts.AddComponent<FPSDisplay>();
        scripts.AddComponent<ads_code>();
        game.time = new float[] { 60, 90, 120 };
        // There is one mission text per time limit; index 1 gives "Level 2: reach the finish point
        // within 90 seconds."
        game.mission_text_arr = game.time.Select((t, i) => "Level " + (i + 1) + ": reach the finish point within " + t + " seconds.").ToArray();
        // The cars start inactive. The tag and Collider let the player's touch command find the
        // active car and pass its collider.
        game.cars = new[] { "truck", "combat", "ArmyCar", "Scooter" }.Select(name => Obj(name, null, false)).ToArray();
        foreach (GameObject car in game.cars)
        {
            car.tag = "Car";
            car.AddComponent<Collider>();
        }
        // The camera's targets are the car transforms, in the same order as game.cars.
        Obj("Main Camera").AddComponent<SmoothFollow2>().target_cars = game.cars.Select(car => car.transform).ToArray();
        List<coin> coins = new List<coin>();
        game.levels_objects = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            GameObject level = game.levels_objects[i] = Obj("Level " + (i + 1), null, false);
            Transform start = Obj("startingPoint" + i, level).transform;
            // Level i+1 starts at (10(i+1), 0, 20(i+1)), turned 90·i degrees about y. So Level 2
            // starts at (20, 0, 40), turned 90 degrees.
            start.position = new Vector3(10 * (i + 1), 0, 20 * (i + 1));
            start.Rotate(0, 90 * i, 0);
            // Every level has its own "Coin 1" and "Coin 2", so the names repeat; Find picks the
            // first active one, which is the coin in the level that is shown.
            foreach (string name in new[] { "Coin 1", "Coin 2" })
            {
                GameObject coinObject = Obj(name, level);
                coins.Add(coinObject.AddComponent<coin>());
                coinObject.AddComponent<AudioSource>().clip = new AudioClip("coin");
            }
            GameObject checkPoint = Obj("CheckPoint", level);
            // aud and the clip set on the next line belong to the same AudioSource, the only one
            // on the checkpoint.
            checkPoint.AddComponent<CheckPoints>().aud = checkPoint.AddComponent<AudioSource>();
            checkPoint.GetComponent<AudioSource>().clip = new AudioClip("checkpoint");
            // "touch DeathPoint" and "touch FinishPoint" reach these objects in whichever level is
            // active.
            Obj("DeathPoint", level).AddComponent<DeathPoint>();
            Obj("FinishPoint", level).AddComponent<FinishPoint>();
        }
        game.ControllerCanvas = Obj("ControllerCanvas");
        game.RemainingTime = Label("RemainingTime", game.ControllerCanvas);
        game.coins_txt = Label("coins_txt", game.ControllerCanvas);
        // The game script holds no reference to coinstxt; all six coins share this one Text.
        Text coinsText = Label("coinstxt", game.ControllerCanvas);
        foreach (coin c in coins) c.coinstxt = coinsText;
        Buttons(game.ControllerCanvas, game, "LevelPause");
        game.missionpanel = Obj("missionpanel");
        game.misiontxt = Label("misiontxt", game.missionpanel);
        Buttons(game.missionpanel, game, "MissionClose");
        game.gameIn_canvas = Obj("gameIn_canvas");
        // Restart and MainMenu appear in several panels. Since all of them start inactive, a click
        // reaches the first active one, inside a panel that is shown.
        game.LevelClearPanel = Panel("LevelClearPanel", game.gameIn_canvas, false, game, "level_selection", "Restart", "MainMenu", "ads", "MoreGames");
        game.LevelFailedPanel = Panel("LevelFailedPanel", game.gameIn_canvas, false, game, "Restart", "MainMenu");
        game.PausePanel = Panel("PausePanel", game.gameIn_canvas, false, game, "Resume", "Restart", "MainMenu", "OptionOpen", "QuitYes",
            "Truck", "Lanletia4x4", "Parking");
        game.buycarspanel = Panel("buycarspanel", game.gameIn_canvas, false, game, "BuyAdsClose");
        // optionspanel sits at the root, not under gameIn_canvas, and starts hidden.
        game.optionspanel = Obj("optionspanel", null, false);
        game.accelerometer_btn = Btn("accelerometer_btn", game.optionspanel, game, "Accelerometer");
        game.control_btn = Btn("control_btn", game.optionspanel, game, "ControlButtons");
        game.steering_btn = Btn("steering_btn", game.optionspanel, game, "Steering");
        game.basemapslider = BaseMapSlider("basemapslider", game.optionspanel, game);
        Buttons(game.optionspanel, game, "OptionClose");
        game.ter = Obj("ter").AddComponent<Terrain>();
    }
}
