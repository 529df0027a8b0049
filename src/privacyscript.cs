using UnityEngine;

public class privacyscript : MonoBehaviour
{

    public GameObject pppanel;
    // Start is called before the first frame update
    void Start()
    {
        // Once "privacy" is 1 the notice stays hidden; the default 0 shows it.
        if (PlayerPrefs.GetInt("privacy") == 1)
        {
            pppanel.SetActive(false);
        }
    }

    public void Okay()
    {
        pppanel.SetActive(false);
        PlayerPrefs.SetInt("privacy", 1);
    }
}
