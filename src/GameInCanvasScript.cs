/*
 * Button handlers for an in-game menu: they toggle rcc_canvas and the clear, failed and paused
 * panels, and set Time.timeScale to freeze or resume play; MainMenu loads the MainMenu scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameInCanvasScript : MonoBehaviour
{
    public GameObject rcc_canvas;
    public GameObject GameInCanvas;

    public GameObject LevelClear;

    public GameObject LevelFailed;

    public GameObject LevelPaused;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Restart()
    {
    }
    public void MainMenu()
    {
        SceneManager.LoadScene("MainMenu");
        rcc_canvas.SetActive(false);
        GameInCanvas.SetActive(false);
    }

    public void Resume()
    {
        rcc_canvas.SetActive(true);
        LevelClear.SetActive(false);

        LevelFailed.SetActive(false);

        LevelPaused.SetActive(false);

        Time.timeScale = 1;
    }
    public void Pause()
    {
        rcc_canvas.gameObject.SetActive(false);

        LevelClear.SetActive(false);

        LevelFailed.SetActive(false);

        LevelPaused.SetActive(true);

        // A timeScale of 0 halts physics and Time.deltaTime-driven movement until Resume sets it
        // back to 1.
        Time.timeScale = 0;
    }
}
