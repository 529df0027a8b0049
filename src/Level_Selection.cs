/*
 * Drives the level select screen. Start puts a lock over every level beyond the saved unlocked
 * count. Picking a level saves its number, shows a loading panel and loads the level scene after a
 * short delay. Update applies the saved audio mode each frame, and the other buttons open store
 * pages or return to car selection.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class Level_Selection : MonoBehaviour {

	public GameObject loadingPanel;
	public static Level_Selection instance;
	public int level_num;
	public GameObject[] levlock;
	// Use this for initialization
	void Start () {
		Invoke("AdsShow",0.3f);
		Time.timeScale = 1;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		loadingPanel.SetActive (false);
		for (int a = 0; a < levlock.Length; a++) {
			// Index a counts as unlocked when a is below unlocked_levels. For example,
			// unlocked_levels 2 hides locks 0 and 1 and shows the rest, and a missing key reads as
			// 0, which shows every lock.
			if (a <= (PlayerPrefs.GetInt("unlocked_levels")-1)) {

				levlock [a].SetActive (false);
			} else if (a > (PlayerPrefs.GetInt ("unlocked_levels")-1)) {
				levlock [a].SetActive (true);
			}
		}

	}
	void Update()
	{
		// ================================================= audio on off ================================ 

		if(PlayerPrefs.GetInt("audio")==0)
		{
			AudioListener.volume=1;
		}
		if(PlayerPrefs.GetInt("audio")==1)
		{
			AudioListener.volume=0;
		}


	}
	public void add(){
		ads_code.instance.AdMob_Unity ();
	}

	public void LevelSelection(int a)
	{
		loadingPanel.SetActive (true);
		// Every level loads the same level1 scene; only the saved level_num differs between
		// choices.
		PlayerPrefs.SetInt ("level_num", a);
		Invoke ("LevelSelectionMain", 0.5f);

	}
	public void LevelSelectionMain()
	{
		SceneManager.LoadScene ("level1");
	}

	public void BackBtn()
	{
		SceneManager.LoadScene ("Car Selection");
	}
	public void game1()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game.one");
	}
	public void game2()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game.two");
	}
	public void game3()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.game.three");
	}
	void AdsShow()
	{
		ads_code.instance.AdMob_Unity();
	}

}
