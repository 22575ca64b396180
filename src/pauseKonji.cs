/*
 * Toggles a pause menu with Escape by switching Time.timeScale between 0 and 1. Buttons can
 * resume, go to "Menu", reload "konji", toggle an instructions panel or quit. GameIsPaused and
 * OdprtaNavodila are static and outlive a scene load, which is why LoadMenu and PonoviLevel reset
 * them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class pauseKonji : MonoBehaviour
{
    public static bool GameIsPaused = false;
    public GameObject pauseMenuUI;
    public static bool OdprtaNavodila = false;
    
    public GameObject navodila;

    // Update is called once per frame
    void Update()
    {
        // Update keeps running while timeScale is 0, so this check can still resume the game.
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
        SceneManager.LoadScene("konji");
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
