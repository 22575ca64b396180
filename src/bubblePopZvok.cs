/*
 * Plays the pop clip once at Volume on the next physics step after bubbleZvok is set, then clears
 * the flag so that each set yields one sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class bubblePopZvok : MonoBehaviour
{
    public bool bubbleZvok;
    private AudioSource audioPok;
    public AudioClip predvajajPok;
    public float Volume;
   
    // Start is called before the first frame update
    void Start()
    {
        
        audioPok = GetComponent<AudioSource>();
    }

    void FixedUpdate()
    {
        
        if (bubbleZvok)
        {
            Debug.Log("Grem v bubble");
            
            audioPok.PlayOneShot(predvajajPok,Volume);

            bubbleZvok = false;
            



        }
        
    }
}
