/*
 * Plays soundtoplay once at Volume each time another script sets zvok, then clears zvok so the
 * clip does not repeat on the next step.
 */
using UnityEngine;

public class Visible : MonoBehaviour
{
    public bool zvok;
    AudioSource audio;
    public AudioClip soundtoplay;
    public float Volume;

    // Start is called before the first frame update
    void Start()
    {
        audio = GetComponent<AudioSource>();
    }

    
    void FixedUpdate()
    {
        if(zvok)
        {
            Debug.Log("predvaja zvok");
            audio.PlayOneShot(soundtoplay, Volume);
            zvok = false;
        }
    }
}
