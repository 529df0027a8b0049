/*
 * Runs the car selection menu. A stored index picks which of four car models is shown, and every
 * frame Update rebuilds the buttons, lock image and price text from that index and the saved
 * unlock flags. Coins, unlock flags, selected car, control scheme and audio mode all live in
 * PlayerPrefs, so the button handlers mostly write values and Update redraws from them. Unlock
 * methods spend coins, control methods set the steering mode in RCC settings, and the map button
 * saves the car and loads the next scene. A slider mirrors the terrain's base map distance.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class Car_Selection : MonoBehaviour {

	public GameObject truck, combat, Scooter, ArmyCar;
	public GameObject LoadingPanel;
	public Terrain ter;

	public Slider sl;

	/// <summary>
	/// Set in Start to the most recently started instance, so it stays null until a Car_Selection
	/// has run Start.
	/// </summary>
	public static Car_Selection instance;

	public Text coins_text,car_lock;
	/// <summary>
	/// Index of the displayed car: 0 truck, 1 combat, 2 ArmyCar, 3 Scooter, as Update maps it.
	/// </summary>
	public int my_car;
	/// <summary>
	/// Coin costs for cars 1 to 3; car 0 has no price and no lock flag.
	/// </summary>
	public int price_car1,price_car2,price_car3;

	public GameObject next_btn, prev_btn;
	public GameObject locked_img , play_btn;
	public GameObject unlock_me_btn1 , unlock_me_btn2 , unlock_me_btn3;

	public Button steering_btn, accelerometer_btn, control_btn;

	void Start()
	{
		// Seeds the slider from the terrain, so BaseMapDist writes back an unchanged value until
		// the user moves the slider.
		sl.value = ter.basemapDistance;
		Invoke("AdsShow",0.3f);
		// Keeps the screen on while the menu sits idle.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		LoadingPanel.SetActive (false);
		coins_text.text = PlayerPrefs.GetInt ("coins").ToString();
		instance = this;
		locked_img.SetActive (false);
		truck.SetActive(true);
		combat.SetActive (false);
		ArmyCar.SetActive (false);
		Scooter.SetActive (false);
		Time.timeScale = 1;

		// Restores which control button is greyed out from the saved scheme: 0 accelerometer, 1
		// buttons, 2 steering wheel, and a missing key reads as 0. Only button state is set here,
		// not the RCC settings.
		if (PlayerPrefs.GetInt ("controls") == 0) {
			accelerometer_btn.interactable = false;
			steering_btn.interactable = true;
			control_btn.interactable = true;
		}
		if (PlayerPrefs.GetInt ("controls") == 1) {
			accelerometer_btn.interactable = true;
			steering_btn.interactable = true;
			control_btn.interactable = false;
		}
		if (PlayerPrefs.GetInt ("controls") == 2) {
			accelerometer_btn.interactable = true;
			steering_btn.interactable = false;
			control_btn.interactable = true;
		}
	}
	void AdsShow(){
		ads_code.instance.AdMob_Unity();
	}
	void Update()
	{
		// Read again every frame, so coins spent in the unlock methods show up without any other
		// refresh.
		coins_text.text = PlayerPrefs.GetInt ("coins").ToString ();


		// Car 0 is the first car and has no lock, so only next and play show.
		if (my_car == 0) {
			next_btn.SetActive (true);
			prev_btn.SetActive (false);
			play_btn.SetActive (true);
			unlock_me_btn1.SetActive (false);
			unlock_me_btn2.SetActive (false);
			unlock_me_btn3.SetActive (false);
			locked_img.SetActive (false);
		}
		// A car whose flag is 0, which is also what a never-set key reads as, hides play and shows
		// its own unlock button and price.
		if (my_car == 1 && PlayerPrefs.GetInt("lockedcar1") == 0) {
			prev_btn.SetActive (true);
			next_btn.SetActive (true);
			locked_img.SetActive (true);
			play_btn.SetActive (false);
			unlock_me_btn1.SetActive (true);
			unlock_me_btn2.SetActive (false);
			unlock_me_btn3.SetActive (false);
			car_lock.text = price_car1.ToString ();
		}
		if (my_car == 2 && PlayerPrefs.GetInt("lockedcar2") == 0) {
			prev_btn.SetActive (true);
			next_btn.SetActive (true);
			locked_img.SetActive (true);
			play_btn.SetActive (false);
			unlock_me_btn1.SetActive (false);
			unlock_me_btn2.SetActive (true);
			unlock_me_btn3.SetActive (false);
			car_lock.text = price_car2.ToString ();
		}
		// Car 3 is the last car, so next stays hidden whether it is locked or not.
		if (my_car == 3 && PlayerPrefs.GetInt("lockedcar3") == 0) {
			prev_btn.SetActive (true);
			next_btn.SetActive (false);
			locked_img.SetActive (true);
			play_btn.SetActive (false);
			unlock_me_btn1.SetActive (false);
			unlock_me_btn2.SetActive (false);
			unlock_me_btn3.SetActive (true);
			car_lock.text = price_car3.ToString ();
		}
		// Once the flag is 1, the car shows play and all three unlock buttons and the lock image
		// are hidden.
		if (my_car == 1 && PlayerPrefs.GetInt("lockedcar1") == 1) {
			prev_btn.SetActive (true);
			next_btn.SetActive (true);
			locked_img.SetActive (false);
			play_btn.SetActive (true);
			unlock_me_btn1.SetActive (false);
			unlock_me_btn2.SetActive (false);
			unlock_me_btn3.SetActive (false);
		}
		if (my_car == 2 && PlayerPrefs.GetInt("lockedcar2") == 1) {
			prev_btn.SetActive (true);
			next_btn.SetActive (true);
			locked_img.SetActive (false);
			play_btn.SetActive (true);
			unlock_me_btn1.SetActive (false);
			unlock_me_btn2.SetActive (false);
			unlock_me_btn3.SetActive (false);
		}
		if (my_car == 3 && PlayerPrefs.GetInt("lockedcar3") == 1) {
			prev_btn.SetActive (true);
			next_btn.SetActive (false);
			locked_img.SetActive (false);
			play_btn.SetActive (true);
			unlock_me_btn1.SetActive (false);
			unlock_me_btn2.SetActive (false);
			unlock_me_btn3.SetActive (false);
		}

//================================================= during selection of cars =====================
		if (my_car == 0) {
			// For indices 0 to 3 exactly one of the four models is active; any other index leaves
			// the last shown model in place.
			truck.SetActive (true);
			combat.SetActive (false);
			Scooter.SetActive (false);
			ArmyCar.SetActive (false);
		}
		if (my_car == 1) {
			combat.SetActive (true);
			truck.SetActive (false);
			Scooter.SetActive (false);
			ArmyCar.SetActive (false);
		}
		if (my_car == 2) {
			truck.SetActive (false);
			combat.SetActive (false);
			Scooter.SetActive (false);
			ArmyCar.SetActive (true);
		}
		if (my_car == 3) {
			truck.SetActive (false);
			combat.SetActive (false);
			Scooter.SetActive (true);
			ArmyCar.SetActive (false);
		}
// ===================================audio on off ============================
		if(PlayerPrefs.GetInt("audio")==0){
			// An audio value of 0 means full volume and 1 means muted; any other value leaves the
			// volume as it was.
			AudioListener.volume=1;
		}
		if(PlayerPrefs.GetInt("audio")==1){
			AudioListener.volume=0;
		}

	}
	/// <summary>
	/// Steps one car forward and saves the new index as selectedCar; the else-if chain makes at
	/// most one increment per call.
	/// </summary>
	public void next()
	{
		if (my_car == 0) {
			my_car++;
			PlayerPrefs.SetInt ("selectedCar", my_car);
		} else if (my_car == 1) {
			my_car++;
			PlayerPrefs.SetInt ("selectedCar", my_car);
		} else if (my_car == 2) {
			my_car++;
			PlayerPrefs.SetInt ("selectedCar", my_car);
		}
		else if(my_car==3){
			my_car++;
			PlayerPrefs.SetInt ("selectedCar", my_car);
		}
	}
	public void prev()
	{
		// Unlike next, these are separate ifs checked in ascending order. After a decrement the
		// value is lower than every later check, so one call still steps back only once, for
		// example 2 becomes 1 and the check for 3 fails.
		if (my_car == 0) {
			my_car--;
			PlayerPrefs.SetInt ("selectedCar", my_car);
		}
		if (my_car == 1) {
			my_car--;
			PlayerPrefs.SetInt ("selectedCar", my_car);
		}
		if (my_car == 2) {
			my_car--;
			PlayerPrefs.SetInt ("selectedCar", my_car);
		}
		if(my_car==3){
			my_car--;
			PlayerPrefs.SetInt ("selectedCar", my_car);
		}
	}

//============ UNLOCK CARS =================================
	public void unlock_car_fun1()
	{
		// Spends coins only when the balance covers the price. For example, 1200 coins with a
		// price of 1000 leaves 200 and sets lockedcar1 to 1, which Update shows as unlocked on the
		// next frame; with too few coins nothing changes.
		if (PlayerPrefs.GetInt("coins") >= price_car1) 
		{
			PlayerPrefs.SetInt("lockedcar1",1);
			PlayerPrefs.SetInt("coins",(PlayerPrefs.GetInt("coins")-price_car1));

		}
		 
	}
	public void unlock_car_fun2()
	{
		if (PlayerPrefs.GetInt("coins") >= price_car2) 
		{
			PlayerPrefs.SetInt("lockedcar2",1);
			PlayerPrefs.SetInt("coins",(PlayerPrefs.GetInt("coins")-price_car2));

		}
	}
	public void unlock_car_fun3()
	{
		if (PlayerPrefs.GetInt("coins") >= price_car3) 
		{
			PlayerPrefs.SetInt("lockedcar3",1);
			PlayerPrefs.SetInt("coins",(PlayerPrefs.GetInt("coins")-price_car3));

		}
	}


	public void back_btn()
	{
		Invoke ("AdsShow", 0.1f);
		Application.LoadLevel (0);
	}
	public void map_selection(){
		// Saves the chosen car and then waits 0.5 s through Invoke, so the loading panel is on
		// screen before map_selectionMain loads build index 2.
		LoadingPanel.SetActive (true);
		PlayerPrefs.SetInt ("selectedCar",my_car);
		Invoke ("map_selectionMain", 0.5f);
	}
	public void map_selectionMain()
	{
		Application.LoadLevel (2);

	}
	public void Accelerometer() {
		// Scheme 0 turns accelerometer steering on and steering wheel steering off; the pressed
		// button becomes non-interactable to mark the current choice, matching what Start
		// restores.
		PlayerPrefs.SetInt ("controls", 0);
		RCC_Settings.Instance.useAccelerometerForSteering = true;
		RCC_Settings.Instance.useSteeringWheelForSteering = false;

		accelerometer_btn.interactable = false;
		steering_btn.interactable = true;
		control_btn.interactable = true;
	}

	public void ControlButtons() {
		// Scheme 1 turns both accelerometer and steering wheel steering off.
		PlayerPrefs.SetInt ("controls", 1);
		RCC_Settings.Instance.useAccelerometerForSteering = false;
		RCC_Settings.Instance.useSteeringWheelForSteering = false;

		accelerometer_btn.interactable = true;
		steering_btn.interactable = true;
		control_btn.interactable = false;
	}
	public void Steering() {
		PlayerPrefs.SetInt ("controls", 2);
		RCC_Settings.Instance.useAccelerometerForSteering = false;
		RCC_Settings.Instance.useSteeringWheelForSteering = true;

		accelerometer_btn.interactable = true;
		steering_btn.interactable = false;
		control_btn.interactable = true;
	}

	public void BaseMapDist()
	{
		// Copies the slider value into the terrain, the reverse of the copy made in Start.
		ter.basemapDistance = sl.value;
	}



}
