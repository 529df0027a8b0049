/*
 * On a collision with a Car-tagged object, adds 500 coins, reports the level as cleared and may
 * unlock the next level.
 */
using UnityEngine;

public class FinishPoint : MonoBehaviour {

	public void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "Car")
		{
			PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 500);
			play_scene_code.instance.LevelClear ();
			// Only finishing the highest unlocked level raises the count, for example from 3 to 4;
			// replaying an earlier level changes nothing.
			if (PlayerPrefs.GetInt ("level_num") == PlayerPrefs.GetInt ("unlocked_levels")) {
				PlayerPrefs.SetInt ("unlocked_levels", (PlayerPrefs.GetInt ("level_num")+1));
			}
		}
	}
}
