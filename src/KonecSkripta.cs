/*
 * Button handler that goes back to the scene named "menu" when PlayAgain is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class KonecSkripta : MonoBehaviour
{
   
    public void PlayAgain()
    {
        SceneManager.LoadScene("menu");    
    }
    
}
