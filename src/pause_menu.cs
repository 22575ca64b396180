/*
 * Escape pauses the game by setting Time.timeScale to 0 and resumes it by setting 1, showing or
 * hiding pauseMenuUI. The menu buttons go to "Menu", reload "Blocks", toggle the navodila panel or
 * quit. Both flags are static and survive scene loads, so every method that loads a scene clears
 * them.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class pause_menu : MonoBehaviour
{
    public static bool GameIsPaused = false;
    public GameObject pauseMenuUI;
    public static bool OdprtaNavodila = false;
    
    public GameObject navodila;

    // Update is called once per frame
    void Update()
    {
        // Update still runs while timeScale is 0, which lets Escape unpause the game.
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
        SceneManager.LoadScene("Blocks");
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
