/*
 * Toggles a pause menu with Escape by setting Time.timeScale to 0 or 1. Buttons can resume, go to
 * "Menu", reload "Crvi", toggle an instructions panel or quit. The pause and instructions flags
 * are static, so they survive a scene load and are reset by hand whenever a scene is loaded.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseCrvi : MonoBehaviour
{

    public static bool GameIsPaused = false;
    public GameObject pauseMenuUI;
    public static bool OdprtaNavodila = false;
    
    public GameObject navodila;

    // Update is called once per frame
    void Update()
    {
        // Update still runs while timeScale is 0, so Escape can still unpause the game.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if(GameIsPaused)
            {
                Resume();
            }else{
                Pause();
            }

        }
    }

    public void Resume()
    {
        pauseMenuUI.SetActive(false);
        Time.timeScale = 1f;
        GameIsPaused = false;
    }

    void Pause ()
    {
        pauseMenuUI.SetActive(true);
        Time.timeScale = 0f;
        GameIsPaused = true;
    }

    public void LoadMenu()
    {
        Time.timeScale = 1f;
        GameIsPaused = false;
        OdprtaNavodila = false;
        SceneManager.LoadScene("Menu");
    }

    public void PonoviLevel()
    {
        SceneManager.LoadScene("Crvi");
        Time.timeScale = 1f;
        GameIsPaused = false;
        OdprtaNavodila = false;
    }
    
    public void Navodila()
    {
        if (!OdprtaNavodila)
        {
           navodila.SetActive(true);
            OdprtaNavodila = true;
        }else
        {
        navodila.SetActive(false);
            OdprtaNavodila = false;
        }
    }
    
    public void QuitGame()
    {
        Application.Quit();
    }
}
