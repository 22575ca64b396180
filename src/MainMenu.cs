/*
 * Menu button handlers: PlayGame loads a scene by build index, and QuitGame exits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    public void PlayGame (int sceneindex)
    {
        SceneManager.LoadScene(sceneindex);

    }

    public void QuitGame ()
    {
        Debug.Log("Quit!!");
        Application.Quit();
    }
}
