/*
 * Plays the game end to end through Player's text commands (clicks, waits, touches, key presses,
 * slider sets) and checks the active objects, PlayerPrefs values, audio state, Time.timeScale and
 * the lines the game prints. All console output goes into one StringWriter per test instance.
 * Begin and Do return only the slice printed during their own commands, so checks on "> scene", ">
 * ad shown" or "> open" see just that step. The constructor wipes PlayerPrefs and unfreezes time
 * before every test. The assembly attribute keeps tests from running in parallel, since they share
 * these globals.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the game with the player's commands, as a player would, and reads the objects and PlayerPrefs.</summary>
public class GameTests
{
    /// <summary>
    /// Walks from the main menu to Level Selection. Each 0.6 second wait outlasts the scene load
    /// delay, which the first test places between 0.45 and 0.5 seconds.
    /// </summary>
    static readonly string[] ToLevels = { "click LoadScene", "wait 0.6", "click play_btn", "wait 0.6" };
    /// <summary>
    /// Its current length is the mark Begin and Do use to cut out only fresh output.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    /// <summary>
    /// xUnit builds a new instance for each test, so this reset runs before every test.
    /// </summary>
    public GameTests()
    {
        // Redirects the game's console writes here, so one test never sees another test's lines.
        Console.SetOut(output);
        // Clears coins, unlocks, selections and settings, so each test starts from default values
        // unless it sets a pref itself.
        PlayerPrefs.DeleteAll();
        // Pause, finish and death tests leave time frozen at 0, so it must be restored here.
        Time.timeScale = 1;
    }

    /// <summary>Starts the game, then runs the commands; returns what the game printed.</summary>
    string Begin(params string[] commands)
    {
        // Marks where new text starts. If the writer already holds 120 characters, Substring(120)
        // returns only what this call printed.
        int from = output.GetStringBuilder().Length;
        // Starts the game at the main menu, then the commands run against it.
        Player.Start();
        Do(commands);
        return output.ToString().Substring(from);
    }

    /// <summary>
    /// Runs each command in order against the game already running, so each command sees the
    /// effects of the ones before it. The bool that Player.Command returns is dropped here; the
    /// quit test reads it directly.
    /// </summary>
    string Do(params string[] commands)
    {
        int from = output.GetStringBuilder().Length;
        foreach (string command in commands) Player.Command(command);
        return output.ToString().Substring(from);
    }

    /// <summary>
    /// Starts fresh and walks through to level n, waiting for its load. A level above 1 needs
    /// unlocked_levels raised first, as the camera test does.
    /// </summary>
    string EnterLevel(int n)
    {
        return Begin(ToLevels.Concat(new[] { "click Level " + n, "wait 0.6" }).ToArray());
    }

    /// <summary>
    /// GameObject.Find returns only active objects, so a null result here means the object is
    /// hidden or gone.
    /// </summary>
    static GameObject Find(string name) { return GameObject.Find(name); }
    static string TextOf(string name) { return Find(name).GetComponent<Text>().text; }
    static int Pref(string key) { return PlayerPrefs.GetInt(key); }
    /// <summary>
    /// Escaping makes '.', '?' and '/' in addresses match literally, and it counts non-overlapping
    /// matches.
    /// </summary>
    static int Count(string text, string part) { return Regex.Matches(text, Regex.Escape(part)).Count; }
    /// <summary>
    /// Rotating the unit z axis gives the transform's forward direction in world space.
    /// </summary>
    static Vector3 Forward(Transform t) { return t.rotation * new Vector3(0, 0, 1); }

    static string[] ShownCars()
    {
        // Lists which of the four showroom cars are active, in this fixed order; the tests expect
        // exactly one at a time.
        return new[] { "truck", "combat", "ArmyCar", "Scooter" }.Where(name => Find(name) != null).ToArray();
    }

    [Fact]
    public void Menu_shows_coins_and_play_loads_the_showroom_after_half_a_second()
    {
        PlayerPrefs.SetInt("coins", 700);
        Begin();
        Assert.Equal("700", TextOf("coins_text"));
        // After 0.45 seconds the scene has not changed yet, but the loading panel is up; 0.05
        // seconds more completes the load.
        Assert.DoesNotContain("> scene 1", Do("click LoadScene", "wait 0.45"));
        Assert.NotNull(Find("loadingPanel"));
        Assert.Contains("> scene 1 Car Selection", Do("wait 0.05"));
    }

    [Fact]
    public void Sound_buttons_store_the_setting_and_every_scene_applies_it()
    {
        // Pref "audio" 1 means muted (listener volume 0) and 0 means sound on; only the button
        // that changes the setting stays visible.
        Begin("click soundon_btn");
        Assert.Equal(1, Pref("audio"));
        Assert.Equal(0, AudioListener.volume);
        Assert.Null(Find("soundon_btn"));
        Assert.NotNull(Find("soundoff_btn"));
        Do("click soundoff_btn");
        Assert.Equal(0, Pref("audio"));
        Assert.Equal(1, AudioListener.volume);
        Assert.NotNull(Find("soundon_btn"));
        Do("click soundon_btn");
        // After each scene load the volume is forced back to 1. Within 0.1 seconds the new scene
        // must read the stored pref and mute again, which shows that each scene applies it on
        // load.
        foreach (string step in new[] { "click LoadScene", "click play_btn", "click Level 1" })
        {
            Do(step, "wait 0.6");
            AudioListener.volume = 1;
            Do("wait 0.1");
            Assert.Equal(0, AudioListener.volume);
        }
    }

    [Fact]
    public void Quit_asks_first_and_yes_quits()
    {
        Begin("click Quit");
        Assert.NotNull(Find("quit_canvas"));
        Assert.Null(Find("maincanvas"));
        Do("click QuitNo");
        Assert.Null(Find("quit_canvas"));
        Assert.NotNull(Find("maincanvas"));
        Do("click Quit");
        // Command returns false for QuitYes, and the game prints "> quit" instead of staying in a
        // scene.
        Assert.False(Player.Command("click QuitYes"));
        Assert.Contains("> quit", output.ToString());
    }

    [Fact]
    public void Shop_panel_opens_and_closes()
    {
        Begin("click OpenIAP");
        Assert.NotNull(Find("iap_panel"));
        Do("click CloseIAP");
        Assert.Null(Find("iap_panel"));
    }

    [Fact]
    public void Rate_in_game_thanks_then_clears_and_closes()
    {
        Begin("click rateingameopen", "click rateingame");
        Text thanks = Find("Rate_In_Game").GetComponent<Text>();
        Assert.StartsWith("Thanku For Your FeedBack", thanks.text);
        Do("click rateingameclose");
        Assert.Equal("", thanks.text);
        Assert.Null(Find("rtaeinpanel"));
    }

    [Fact]
    public void Link_buttons_open_their_addresses_and_share_hands_on_its_text()
    {
        // Of these eight menu buttons, every one except share prints an "> open" line, which gives
        // 7. Share prints a "> share" line carrying its message text instead.
        string menu = Begin("click privacy", "click share", "click more", "click rate", "click Truck", "click Fahad4x4",
            "click Parking", "click offroadusamasecond");
        Assert.Contains("> open https://privacy.example/policy", menu);
        Assert.Equal(7, Count(menu, "> open https://"));
        Assert.Contains("> share hey lets play https://play.google.com/store/apps/details?id=com.example.carracing", menu);
        // Level Selection's three game buttons each print one "> open" line.
        Assert.Equal(3, Count(Do(ToLevels.Concat(new[] { "click game1", "click game2", "click game3" }).ToArray()), "> open https://"));
        // In a level, the pause panel's three link buttons and the finish panel's MoreGames button
        // add up to 4 opens.
        string level = Do("click Level 1", "wait 0.6", "click LevelPause", "click Truck", "click Lanletia4x4", "click Parking",
            "touch FinishPoint", "click MoreGames");
        Assert.Equal(4, Count(level, "> open https://"));
    }

    [Fact]
    public void Privacy_notice_shows_until_accepted()
    {
        Begin();
        Assert.NotNull(Find("pppanel"));
        Do("click Okay");
        Assert.Null(Find("pppanel"));
        Assert.Equal(1, Pref("privacy"));
        // A second start acts as a relaunch, and the stored "privacy" pref keeps the notice
        // hidden.
        Player.Start();
        Assert.Null(Find("pppanel"));
    }

    [Fact]
    public void Menu_scenes_play_looped_music_and_buttons_click()
    {
        Assert.Contains("> sound bgMusic", Begin());
        AudioSource music = Find("scripts").GetComponent<AudioSource>();
        Assert.True(music.loop);
        // The menu music loops at 0.3 volume on the "scripts" object, and the showroom scene
        // starts bgMusic again.
        Assert.Equal(0.3f, music.volume);
        Assert.Contains("> sound buttonClick", Do("click OpenIAP"));
        Assert.Contains("> sound bgMusic", Do("click LoadScene", "wait 0.6"));
    }

    [Fact]
    public void Showroom_steps_through_the_cars_and_shows_locks()
    {
        Begin("click LoadScene", "wait 0.6");
        Assert.Equal(new[] { "truck" }, ShownCars());
        Assert.Null(Find("prev_btn"));
        Assert.Null(Find("locked_img"));
        // Sampled before and after 0.1 seconds, the truck's forward x must change, so the showroom
        // car keeps turning.
        float turned = Forward(Find("truck").transform).x;
        Do("wait 0.1");
        Assert.NotEqual(turned, Forward(Find("truck").transform).x);
        // selectedCar holds the car's index: truck 0, combat 1, ArmyCar 2, Scooter 3. The first
        // car hides prev_btn and the last hides next_btn.
        Do("click next_btn");
        Assert.Equal(1, Pref("selectedCar"));
        Assert.Equal(new[] { "combat" }, ShownCars());
        // Car 1 is locked and shows its price of 1500, and its unlock button replaces play.
        Assert.Equal("1500", TextOf("car_lock"));
        Assert.NotNull(Find("unlock_me_btn1"));
        Assert.Null(Find("play_btn"));
        Do("click next_btn", "click next_btn");
        Assert.Equal(new[] { "Scooter" }, ShownCars());
        Assert.Null(Find("next_btn"));
        Do("click prev_btn");
        Assert.Equal(2, Pref("selectedCar"));
        Assert.Equal(new[] { "ArmyCar" }, ShownCars());
    }

    [Fact]
    public void Buying_a_car_needs_its_whole_price()
    {
        // One coin short does nothing. Exactly 1500 buys the car, leaves 0 coins, sets lockedcar1
        // to 1 and swaps the unlock button for play.
        PlayerPrefs.SetInt("coins", 1499);
        Begin("click LoadScene", "wait 0.6", "click next_btn", "click unlock_me_btn1");
        Assert.Equal(1499, Pref("coins"));
        Assert.Equal(0, Pref("lockedcar1"));
        Assert.Null(Find("play_btn"));
        PlayerPrefs.SetInt("coins", 1500);
        Do("click unlock_me_btn1");
        Assert.Equal(0, Pref("coins"));
        Assert.Equal(1, Pref("lockedcar1"));
        Assert.NotNull(Find("play_btn"));
        Assert.Null(Find("unlock_me_btn1"));
    }

    [Fact]
    public void Control_mode_is_stored_applied_and_restored()
    {
        Begin("click LoadScene", "wait 0.6", "click steering_btn");
        // Pref "controls": 2 is the steering wheel, 0 the accelerometer, and 1 belongs to
        // control_btn. The chosen mode's button is made non-interactable.
        Assert.Equal(2, Pref("controls"));
        Assert.True(RCC_Settings.Instance.useSteeringWheelForSteering);
        Assert.False(Find("steering_btn").GetComponent<Button>().interactable);
        Do("click accelerometer_btn");
        Assert.Equal(0, Pref("controls"));
        Assert.True(RCC_Settings.Instance.useAccelerometerForSteering);
        Assert.False(RCC_Settings.Instance.useSteeringWheelForSteering);
        // Setting the pref behind the game's back and reloading the showroom shows that the
        // showroom reads the stored mode on load.
        PlayerPrefs.SetInt("controls", 1);
        Do("click back_btn", "click LoadScene", "wait 0.6");
        Assert.False(Find("control_btn").GetComponent<Button>().interactable);
        Assert.True(Find("accelerometer_btn").GetComponent<Button>().interactable);
        // The options panel in a level uses the same buttons and the same pref.
        Do("click play_btn", "wait 0.6", "click Level 1", "wait 0.6", "click LevelPause", "click OptionOpen", "click steering_btn");
        Assert.Equal(2, Pref("controls"));
        Assert.True(RCC_Settings.Instance.useSteeringWheelForSteering);
        Assert.False(Find("steering_btn").GetComponent<Button>().interactable);
    }

    [Fact]
    public void Terrain_slider_sets_detail_and_the_level_keeps_it()
    {
        // The showroom slider "sl" sets the terrain's basemapDistance directly. The level's slider
        // stores its value as a float pref, which a restart applies again.
        Begin("click LoadScene", "wait 0.6", "set sl 500");
        Assert.Equal(500, Find("ter").GetComponent<Terrain>().basemapDistance);
        Do("click play_btn", "wait 0.6", "click Level 1", "wait 0.6", "click LevelPause", "click OptionOpen", "set basemapslider 300");
        Assert.Equal(300, PlayerPrefs.GetFloat("basemapslider"));
        Do("click Restart", "wait 0.1");
        Assert.Equal(300, Find("ter").GetComponent<Terrain>().basemapDistance);
    }

    [Fact]
    public void Showroom_goes_back_or_on_to_the_levels()
    {
        Assert.Contains("> scene 0 MainMenu", Begin("click LoadScene", "wait 0.6", "click back_btn"));
        // With 3 stored and the showroom reloaded, play leaves selectedCar at 0 and shows
        // LoadingPanel for the delayed load.
        PlayerPrefs.SetInt("selectedCar", 3);
        Assert.DoesNotContain("> scene 2", Do("click LoadScene", "wait 0.6", "click play_btn"));
        Assert.NotNull(Find("LoadingPanel"));
        Assert.Equal(0, Pref("selectedCar"));
        Assert.Contains("> scene 2 Level Selection", Do("wait 0.6"));
    }

    [Fact]
    public void Showroom_and_level_selection_show_ads_as_do_their_buttons()
    {
        // The showroom and Level Selection each show an ad after a delay of about 0.35 seconds.
        // Their "add" and "ads" buttons show one at once.
        Assert.DoesNotContain("> ad shown", Begin("click LoadScene", "wait 0.6"));
        Assert.Contains("> ad shown", Do("wait 0.35"));
        Do("click play_btn", "wait 0.6");
        Assert.Contains("> ad shown", Do("wait 0.35"));
        Assert.Contains("> ad shown", Do("click add"));
        Do("click Level 1", "wait 0.6", "touch FinishPoint", "wait 1");
        Assert.Contains("> ad shown", Do("click ads"));
    }

    [Fact]
    public void Locked_levels_cannot_be_tapped()
    {
        // With unlocked_levels at 1, Level 2 can be tapped and Level 3 cannot. level_num stores
        // the index one below the level's label, so Level 2 stores 1.
        PlayerPrefs.SetInt("unlocked_levels", 1);
        Begin(ToLevels);
        Assert.Contains("> can't click Level 3", Do("click Level 3"));
        Assert.Null(Find("loadingPanel"));
        Assert.DoesNotContain("can't", Do("click Level 2"));
        Assert.Equal(1, Pref("level_num"));
    }

    [Fact]
    public void Picking_a_level_loads_it_and_back_returns_to_the_showroom()
    {
        Begin(ToLevels);
        Assert.Contains("> scene 1 Car Selection", Do("click BackBtn"));
        // Picking Level 1 overwrites the stale 2 with 0 and loads scene 3 after the delay.
        PlayerPrefs.SetInt("level_num", 2);
        Do("click play_btn", "wait 0.6", "click Level 1");
        Assert.NotNull(Find("loadingPanel"));
        Assert.Equal(0, Pref("level_num"));
        Assert.Contains("> scene 3 level1", Do("wait 0.6"));
    }

    [Fact]
    public void Level_starts_with_its_mission_and_the_chosen_car_at_its_start()
    {
        PlayerPrefs.SetInt("lockedcar1", 1);
        PlayerPrefs.SetInt("unlocked_levels", 1);
        PlayerPrefs.SetInt("coins", 300);
        // Car 1 is bought and Level 2 is opened up front. The level then shows its mission, the
        // stored coins and only the Level 2 object.
        Begin("click LoadScene", "wait 0.6", "click next_btn", "click play_btn", "wait 0.6", "click Level 2", "wait 0.6");
        Assert.Equal("Level 2: reach the finish point within 90 seconds.", TextOf("misiontxt"));
        Assert.Equal("300", TextOf("coins_txt"));
        Assert.Null(Find("Level 1"));
        Assert.NotNull(Find("Level 2"));
        Assert.Null(Find("Level 3"));
        Assert.Equal(new[] { "combat" }, ShownCars());
        Transform car = Find("combat").transform, start = Find("startingPoint1").transform;
        // The car's x and z must match startingPoint1 exactly; height is not compared.
        Assert.Equal((start.position.x, start.position.z), (car.position.x, car.position.z));
        Assert.Equal(Forward(start).x, Forward(car).x);
    }

    [Fact]
    public void Countdown_runs_from_mission_close_stops_when_frozen_and_fails_at_zero()
    {
        EnterLevel(1);
        // The timer label stays empty until the mission panel is closed, because the countdown
        // starts there.
        Assert.Equal("", TextOf("RemainingTime"));
        Do("click MissionClose", "wait 1");
        Assert.Null(Find("missionpanel"));
        Assert.StartsWith("00:58:", TextOf("RemainingTime"));
        Text remaining = Find("RemainingTime").GetComponent<Text>();
        // Pausing freezes time within 0.7 seconds, and another second leaves the label unchanged.
        Do("click LevelPause", "wait 0.7");
        string frozen = remaining.text;
        Do("wait 1");
        Assert.Equal(frozen, remaining.text);
        // 59 seconds after resuming, the time has run out and the failed panel is shown.
        Do("click Resume", "wait 59");
        Assert.NotNull(Find("LevelFailedPanel"));
    }

    [Fact]
    public void Countdown_label_is_minutes_seconds_hundredths()
    {
        // 75.5 seconds gives 1 minute, 15 seconds and 50 hundredths, each padded to two digits.
        Assert.Equal("01:15:50", new play_scene_code().timer_label(75.5f));
    }

    [Fact]
    public void Finishing_pays_opens_the_next_level_and_freezes_after_an_ad()
    {
        // Finishing pays 500 (100 becomes 600) and raises unlocked_levels from 0 to 1. The ad
        // shows within 0.1 seconds with time still running, and time is frozen by 0.5 seconds.
        PlayerPrefs.SetInt("coins", 100);
        EnterLevel(1);
        Do("touch FinishPoint");
        Assert.Equal(600, Pref("coins"));
        Assert.Equal(1, Pref("unlocked_levels"));
        Assert.NotNull(Find("LevelClearPanel"));
        Assert.NotNull(Find("buycarspanel"));
        Assert.Contains("> ad shown", Do("wait 0.1"));
        Assert.Equal(1, Time.timeScale);
        Do("wait 0.4");
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void Replaying_an_older_level_opens_nothing()
    {
        // Finishing a level below the highest unlocked one still pays 500 but leaves
        // unlocked_levels at 2.
        PlayerPrefs.SetInt("unlocked_levels", 2);
        EnterLevel(1);
        Do("touch FinishPoint");
        Assert.Equal(2, Pref("unlocked_levels"));
        Assert.Equal(500, Pref("coins"));
    }

    [Fact]
    public void Death_fails_the_level_and_freezes_after_an_ad()
    {
        EnterLevel(1);
        Do("touch DeathPoint");
        Assert.NotNull(Find("LevelFailedPanel"));
        Assert.NotNull(Find("buycarspanel"));
        // After death the ad shows by 0.35 seconds and time is frozen by 0.65.
        Assert.Contains("> ad shown", Do("wait 0.35"));
        Do("wait 0.3");
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void Coin_sounds_shows_its_value_then_goes()
    {
        EnterLevel(1);
        // The coin adds +250 to the label, and after a second the label is cleared and only the
        // touched coin is gone.
        Assert.Contains("> sound coin", Do("touch Coin 1"));
        Assert.Equal("+250", TextOf("coinstxt"));
        Do("wait 1");
        Assert.Equal("", TextOf("coinstxt"));
        Assert.Null(Find("Coin 1"));
        Assert.NotNull(Find("Coin 2"));
    }

    [Fact]
    public void Checkpoint_sounds_then_goes()
    {
        EnterLevel(1);
        Assert.Contains("> sound checkpoint", Do("touch CheckPoint"));
        Do("wait 0.3");
        Assert.Null(Find("CheckPoint"));
    }

    [Fact]
    public void Pause_shows_an_ad_then_freezes_and_resume_restores_play()
    {
        EnterLevel(1);
        Do("click LevelPause");
        Assert.NotNull(Find("PausePanel"));
        Assert.Null(Find("ControllerCanvas"));
        // Pausing hides the driving controls and pauses audio. The ad comes by 0.3 seconds and the
        // freeze by 0.65.
        Assert.True(AudioListener.pause);
        Assert.Contains("> ad shown", Do("wait 0.3"));
        Do("wait 0.35");
        Assert.Equal(0, Time.timeScale);
        Do("click Resume");
        Assert.Null(Find("PausePanel"));
        Assert.NotNull(Find("ControllerCanvas"));
        Assert.Equal(1, Time.timeScale);
        Assert.Contains("> ad shown", Do("click LevelPause", "wait 0.3"));
        // Resuming before the freeze arrives must cancel it, so time is still at 1 half a second
        // later.
        Do("click Resume", "wait 0.5");
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void Buy_panel_closes()
    {
        EnterLevel(1);
        Do("touch DeathPoint", "click BuyAdsClose");
        Assert.Null(Find("buycarspanel"));
        Assert.NotNull(Find("LevelFailedPanel"));
    }

    [Fact]
    public void Level_can_be_restarted_or_left()
    {
        EnterLevel(1);
        Do("click LevelPause", "wait 1");
        // Restart reloads the level with time running. Leaving to the main menu unpauses audio.
        Assert.Contains("> scene 3 level1", Do("click Restart"));
        Assert.Equal(1, Time.timeScale);
        Do("wait 0.1", "click LevelPause");
        Assert.Contains("> scene 0 MainMenu", Do("click MainMenu"));
        Assert.False(AudioListener.pause);
        Do(ToLevels.Concat(new[] { "click Level 1", "wait 0.6", "touch FinishPoint" }).ToArray());
        Assert.Contains("> scene 2 Level Selection", Do("click level_selection"));
    }

    [Fact]
    public void Options_panel_opens_and_closes()
    {
        EnterLevel(1);
        Do("click LevelPause", "click OptionOpen");
        Assert.NotNull(Find("optionspanel"));
        Do("click OptionClose");
        Assert.Null(Find("optionspanel"));
    }

    [Fact]
    public void Camera_eases_behind_and_above_the_car_facing_it()
    {
        // Level 2 needs one unlock, and with no car chosen the truck drives.
        PlayerPrefs.SetInt("unlocked_levels", 1);
        EnterLevel(2);
        Do("wait 2");
        Transform camera = Find("Main Camera").transform, car = Find("truck").transform;
        // (0, 3, -3) in the car's own space is 3 units up and 3 behind. After 2 seconds the camera
        // must sit within 0.01 of that point, summed over the axes.
        Vector3 behind = car.TransformPoint(0, 3, -3) - camera.position, toCar = car.position - camera.position;
        Assert.InRange(MathF.Abs(behind.x) + MathF.Abs(behind.y) + MathF.Abs(behind.z), 0, 0.01f);
        Vector3 facing = Forward(camera);
        float length = MathF.Sqrt(toCar.x * toCar.x + toCar.y * toCar.y + toCar.z * toCar.z);
        // The cosine between the camera's forward and the direction to the car must be about 1,
        // meaning the camera looks straight at the car.
        Assert.InRange((facing.x * toCar.x + facing.y * toCar.y + facing.z * toCar.z) / length, 0.999f, 1.001f);
    }

    [Fact]
    public void Holding_q_in_a_level_clears_progress()
    {
        PlayerPrefs.SetInt("coins", 900);
        EnterLevel(1);
        // Pressing q in a level resets the coins and the "l" pref to 0.
        Do("key q");
        Assert.Equal(0, Pref("coins"));
        Assert.Equal(0, Pref("l"));
    }

    [Fact]
    public void Level_shows_frame_time_and_rate()
    {
        EnterLevel(1);
        // At 60 frames a second one frame is 1000/60 ≈ 16.7 ms, and the show command prints the
        // label with that text.
        Assert.Contains("label \"16.7 ms (60 fps)\"", Do("wait 2", "show"));
    }
}
