/*
 * Plays the "start" fade when the scene starts. When the player enters a trigger tagged as a level
 * end, it plays the "end" fade and lowers the background music volume frame by frame until it is
 * silent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class fadeinout : MonoBehaviour
{
    public Animator FadeInOut;
    public bool musicFadeOut = false;
    public BackgroundMusic music;

    void Start()
    {
        FadeInOut.SetTrigger("start");
    }

    void OnTriggerEnter2D (Collider2D collider)
    {
        if(collider.transform.GetComponent<Newmovementscript>() != null)
        {
            if(gameObject.tag == "konecvirusov")
            {
               musicFadeOut = true;
               StartCoroutine(Wait());
            }

            if(gameObject.tag == "koneccrvov")
            {
               musicFadeOut = true;
               StartCoroutine(Wait());
            }

            if(gameObject.tag == "koneckonjev")
            {
               musicFadeOut = true;
               StartCoroutine(Wait());
            }
        }
    }

    IEnumerator Wait()
    {
        FadeInOut.SetTrigger("end");
        Debug.Log("MusicFadeOut");
        Debug.Log(musicFadeOut);
        while(music.m_AudioSource.volume > 0)
        {
            Debug.Log("Gre v fadeinout zanko");
            // Volume drops by deltaTime/(m_FadeInTime + 1) each frame, so with m_FadeInTime at 1 a
            // full volume of 1 reaches 0 in about 2 seconds.
            music.m_AudioSource.volume -= Time.deltaTime/(music.m_FadeInTime + 1);
            yield return null;
        }
        
        yield return new WaitForSeconds(1.5f);
        
    }
}
