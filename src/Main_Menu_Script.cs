/*
 * Runs the main menu. Start shows the saved coin count and hides the loading panel. Update applies
 * the saved audio mode each frame, showing the sound-on button when audio is 0 and the sound-off
 * button when it is 1. The sound methods mainly write that value, and the next Update sets the
 * volume and buttons from it. Other handlers toggle the quit, purchase and rating panels, load
 * build index 1 after a delay, or open external pages.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class Main_Menu_Script : MonoBehaviour {
	public Text coins_text, Rate_In_Game;
	public GameObject quit_canvas, iap_panel, loadingPanel,rtaeinpanel, maincanvas;
	public GameObject soundon_btn, soundoff_btn;
	// Use this for initialization
	void Start () {
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Time.timeScale= 1;
		coins_text.text = PlayerPrefs.GetInt ("coins").ToString();
		loadingPanel.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		// ================================================= audio on off ================================ 

		if(PlayerPrefs.GetInt("audio")==0)
		{
			AudioListener.volume=1;
			soundon_btn.SetActive (true);
			soundoff_btn.SetActive(false);
		}
		if(PlayerPrefs.GetInt("audio")==1)
		{
			AudioListener.volume=0;
			soundon_btn.SetActive (false);
			soundoff_btn.SetActive(true);
		}
	}

	public void LoadScene () {
		 loadingPanel.SetActive (true);
		// Loads build index 1 half a second later through LoadSceneMain, leaving the loading panel
		// on screen first.
		Invoke ("LoadSceneMain", 0.5f);
	}
	public void LoadSceneMain()
	{
		SceneManager.LoadScene (1);
	}

	public void Quit()
	{
		// Swaps the main canvas for a confirmation canvas; QuitYes exits the app and QuitNo swaps
		// the canvases back.
		quit_canvas.SetActive (true);
		maincanvas.SetActive (false);
	}
	public void QuitYes()
	{
		Application.Quit ();    
	}
	public void QuitNo()
	{
		quit_canvas.SetActive (false);
		maincanvas.SetActive (true);
	}
		public void soundon()
		{
			soundon_btn.SetActive (true);
			soundoff_btn.SetActive (false);
			// Stores 1, which Update reads as muted; on the next frame Update sets the buttons
			// from that value and replaces the states set just above.
			PlayerPrefs.SetInt ("audio", 1);


		}

		public void soundoff()
		{
			soundon_btn.SetActive (false);
			soundoff_btn.SetActive (true);
			// Stores 0, which Update reads as full volume.
			PlayerPrefs.SetInt ("audio", 0);


		}
	public void privacy()
	{
		Application.OpenURL ("https://privacy.example/policy");
	}
	public void share()
	{
		SocialNetworks.ShareURL ("hey lets play","https://play.google.com/store/apps/details?id=com.example.carracing");


	}
	public void more()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio");

	}
	public void rate()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.carracing");

	}


	public void Truck()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game.four");

	}
	public void Fahad4x4()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game.five");

	}
	public void Parking()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game.six");

	}

	public void offroadusamasecond()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game.seven");

	}
	public void OpenIAP()
	{
		iap_panel.SetActive (true);
	}
	public void CloseIAP()
	{
		iap_panel.SetActive (false);
	}
	public void rateingame()
	{
		Rate_In_Game.text ="Thanku For Your FeedBack We Will Continue For The Betterment!";
	}
	public void rateingameclose()
	{
		// Clears the thank-you text set by rateingame, so the panel opens again without it.
		Rate_In_Game.text = string.Empty;
		rtaeinpanel.SetActive (false);
	}

	public void rateingameopen()
	{
		rtaeinpanel.SetActive (true);
	}

}
