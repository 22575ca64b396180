/*
 * Loads scene build index 5 when an object named exactly "igralec" collides with this one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Prehajanje : MonoBehaviour
{
    
    void OnCollisionEnter2D(Collision2D collision)
    {
        Debug.Log(collision.gameObject.name);

        if(collision.gameObject.name == "igralec")
        {
            SceneManager.LoadScene(5);
        }
    }
}
