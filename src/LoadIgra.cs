/*
 * Loads a scene by build index; PickupHandler calls SceneLoader once its fade delay ends.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadIgra : MonoBehaviour
{

    public void SceneLoader (int SceneIndex)
    {
        SceneManager.LoadScene(SceneIndex);
    }

    
}
