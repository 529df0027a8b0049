using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class play_scene_code : MonoBehaviour
{
    public static play_scene_code instance;

    public Text misiontxt;
    public GameObject[] levels_objects;
    public GameObject[] cars;
    public string[] mission_text_arr;
    public GameObject ControllerCanvas;
    public GameObject gameIn_canvas;

    public GameObject LevelClearPanel;
    public GameObject PausePanel;
    public GameObject LevelFailedPanel;
    public GameObject buycarspanel;
    public GameObject optionspanel;
    public GameObject missionpanel;

    public Text RemainingTime;
    public Text coins_txt;


    public float[] time;
    float remainingtime;//seconds

    //Timer Show

    public int displayMinutes;
    public int displaySeconds;
    public int displayFractionSeconds;

    public string Timer_text;


    public Terrain ter;
    public Slider basemapslider;

    public Button steering_btn;
    public Button accelerometer_btn;
    public Button control_btn;


    public bool timebool;


    int showads = 0;
    // Use this for initialization
    void Start()

    {
        AudioListener.pause = false;
        // mission_text_arr needs an entry for every level number.
        misiontxt.text = mission_text_arr[PlayerPrefs.GetInt("level_num")];
        coins_txt.text = PlayerPrefs.GetInt("coins").ToString();

        if (PlayerPrefs.GetInt("l") == 0)
        {
            basemapslider.value = ter.basemapDistance;

            PlayerPrefs.SetInt("l", 1);
        }
        else if (PlayerPrefs.GetInt("l") == 1)
        {
            basemapslider.value = PlayerPrefs.GetFloat("basemapslider");
        }


        Screen.sleepTimeout = SleepTimeout.NeverSleep; // you need using UnityEngine;
        // Other scripts call LevelFailed through this, so it is only valid after this Start has
        // run.
        instance = this;
        gameIn_canvas.SetActive(false);

        // timeScale is global, so a value of 0 left by a paused or ended scene would otherwise
        // carry into this one.
        Time.timeScale = 1;
        //This function will load the current playing forest level and will put that level active on the scene view and to play it.

        //this line of code will get the level number or the current playing level.
        int current_level = PlayerPrefs.GetInt("level_num");

        //This is a for loop for levels_objects that contains all level objects in the form of array.
        //In this for loop one by one all level objects will be accessed.
        for (int i = 0; i < cars.Length; i++)
        {
            cars[PlayerPrefs.GetInt("selectedCar")].SetActive(true);
        }
        for (int i = 0; i < levels_objects.Length; i++)
        {

            //This is an "if statement" that will get the current level and the index value of the levels_objects.
            //If the current level will equal to the index value of the levels_objects, the function will put the current playing level active that is the [current_level]
            if (i == current_level)
            {

                //By this line of code function will put the current playing level active on the scene view that is the [current_level].
                levels_objects[current_level].SetActive(true);

                // The scene must contain an object named "startingPoint" plus the level number,
                // e.g. "startingPoint3"; Find returns null otherwise.
                cars[PlayerPrefs.GetInt("selectedCar")].transform.position = GameObject.Find("startingPoint" + current_level.ToString()).transform.position;
                cars[PlayerPrefs.GetInt("selectedCar")].transform.rotation = GameObject.Find("startingPoint" + current_level.ToString()).transform.rotation;

                // time needs an entry for every level; the countdown stays idle until MissionClose
                // sets timebool.
                remainingtime = time[i];
            }


        }
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKey("q"))
        {

            PlayerPrefs.DeleteAll();

        }


        if (timebool == true)
        {
            // Scaled deltaTime, so the countdown stops while timeScale is 0.
            remainingtime -= Time.deltaTime;



            RemainingTime.text = timer_label(remainingtime);



            if (remainingtime <= 0)
            {
                LevelFailed();
            }

        }

        // "audio" 0 plays at full volume and 1 mutes; any other value leaves the volume as it is.
        if (PlayerPrefs.GetInt("audio") == 0)
        {
            AudioListener.volume = 1f;
        }
        if (PlayerPrefs.GetInt("audio") == 1)
        {
            AudioListener.volume = 0f;
        }
    }



    //this function will be called when player level will be cleared.
    public void LevelClear()
    {
        AudioListener.pause = true;
        ControllerCanvas.gameObject.SetActive(false);
        gameIn_canvas.SetActive(true);
        LevelClearPanel.SetActive(true);
        LevelFailedPanel.SetActive(false);
        PausePanel.SetActive(false);
        // showads limits the purchase panel and ad to once per scene load, whether the level is
        // cleared or failed.
        if (showads == 0)
        {
            // Players with "isAddPurchased" set to 1 skip the purchase panel, but the ad call
            // below still runs.
            if (PlayerPrefs.GetInt("isAddPurchased") != 1)
            {
                buycarspanel.SetActive(true);
            }
            showads = 1;


            Invoke("adsadmob", 0.03f);
        }


    }

    public void TimeBhai()
    {
        Time.timeScale = 0;
    }

    //this function will be called when player level will be failed.
    public void LevelFailed()
    {
        AudioListener.pause = true;
        ControllerCanvas.gameObject.SetActive(false);
        gameIn_canvas.SetActive(true);
        LevelClearPanel.SetActive(false);
        LevelFailedPanel.SetActive(true);
        PausePanel.SetActive(false);
        if (showads == 0)
        {
            if (PlayerPrefs.GetInt("isAddPurchased") != 1)
            {
                buycarspanel.SetActive(true);
            }
            showads = 1;


            Invoke("adsadmob", 0.3f);
        }



    }


    /// <summary>
    /// Unlike clear and fail, this has no showads guard, so every pause schedules an ad.
    /// </summary>
    public void LevelPause()
    {
        AudioListener.pause = true;
        ControllerCanvas.gameObject.SetActive(false);
        gameIn_canvas.SetActive(true);
        LevelClearPanel.SetActive(false);
        LevelFailedPanel.SetActive(false);
        PausePanel.SetActive(true);
        Invoke("adsadmob", 0.3f);



    }

    //This function is for ads
    public void ads()
    {
        ads_code.instance.AdMob_Unity();
    }
    //This function is for ads
    public void adsadmob()
    {
        ads_code.instance.AdMob_Unity();
        // The game freezes only after the ad call, about 0.3 s later; Invoke runs on scaled time,
        // so it fires only while timeScale is above 0.
        Invoke("TimeBhai", .3f);
    }

    //This function is for main menu button
    public void MainMenu()
    {
        AudioListener.pause = false;
        SceneManager.LoadScene(0);
        ControllerCanvas.SetActive(false);
    }

    //This function is for level selection button,
    public void level_selection()
    {
        SceneManager.LoadScene(2);
    }

    //This function is for Resume button
    public void Resume()
    {
        AudioListener.pause = false;
        ControllerCanvas.SetActive(true);
        LevelClearPanel.SetActive(false);
        LevelFailedPanel.SetActive(false);
        PausePanel.SetActive(false);
        // Drops the pause's pending ad call and freeze, so play does not stop again after Resume.
        CancelInvoke();

        // Set last, so play resumes with the panels already hidden.
        Time.timeScale = 1;
    }
    //This function is for restart button
    public void Restart()
    {


        SceneManager.LoadScene(3);
        // timeScale survives the scene load, so it is reset here to avoid starting the reloaded
        // level frozen.
        Time.timeScale = 1;
    }


    //This function is for Timer
    public string timer_label(float timerCounter)
    {
        // Example: 75.5 s gives 1 minute, 15 seconds and 50 hundredths, shown as "01:15:50".
        displayMinutes = (int)(timerCounter / 60f);
        displaySeconds = (int)(timerCounter % 60f);
        displayFractionSeconds = (int)(timerCounter * 100f % 100f);
        Timer_text = string.Format("{0:00}:{1:00}:{2:00}", displayMinutes, displaySeconds, displayFractionSeconds);
        return Timer_text;
    }

    public void BuyAdsClose()
    {
        buycarspanel.SetActive(false);
    }

    /// <summary>
    /// Applies the slider to the terrain and saves it under "basemapslider" for the next load.
    /// </summary>
    public void BaseMapDist()
    {
        ter.basemapDistance = basemapslider.value;
        PlayerPrefs.SetFloat("basemapslider", basemapslider.value);

    }

    /// <summary>
    /// "controls" is saved as 0 for accelerometer, 1 for on-screen buttons and 2 for the steering
    /// wheel; the active mode's button is disabled.
    /// </summary>
    public void Accelerometer()
    {
        PlayerPrefs.SetInt("controls", 0);

        RCC_Settings.Instance.useAccelerometerForSteering = true;
        RCC_Settings.Instance.useSteeringWheelForSteering = false;
        accelerometer_btn.interactable = false;
        steering_btn.interactable = true;
        control_btn.interactable = true;
    }
    public void ControlButtons()
    {
        PlayerPrefs.SetInt("controls", 1);

        // With both RCC flags off, steering comes from the on-screen buttons.
        RCC_Settings.Instance.useAccelerometerForSteering = false;
        RCC_Settings.Instance.useSteeringWheelForSteering = false;
        accelerometer_btn.interactable = true;
        steering_btn.interactable = true;
        control_btn.interactable = false;
    }
    public void Steering()
    {
        PlayerPrefs.SetInt("controls", 2);

        RCC_Settings.Instance.useAccelerometerForSteering = false;
        RCC_Settings.Instance.useSteeringWheelForSteering = true;
        accelerometer_btn.interactable = true;
        steering_btn.interactable = false;
        control_btn.interactable = true;
    }

    public void OptionOpen()
    {
        optionspanel.SetActive(true);
    }
    public void OptionClose()
    {
        optionspanel.SetActive(false);
    }
    public void QuitYes()
    {
        Application.Quit();
    }



    public void Truck()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.cargotruck");
    }
    public void Lanletia4x4()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.jeeprally");
    }
    public void Parking()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.parkingtest");
    }
    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio");
    }

    /// <summary>
    /// Closing the mission briefing is what starts the countdown.
    /// </summary>
    public void MissionClose()
    {
        missionpanel.SetActive(false);
        timebool = true;
    }



}
