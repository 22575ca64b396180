/*
 * Fades this object's music in while music.musicFadeOut is false and out while it is true, after
 * pausing the persistent music player at scene start.
 */
using UnityEngine;

public class BackgroundMusic : MonoBehaviour
{

    public AudioSource m_AudioSource;
    public int m_FadeInTime = 1;
    public fadeinout music;
    public bool musicOn=true;

    void Awake()
    {

        m_AudioSource = GetComponent<AudioSource>(); 
    }

    void Start()
    {
        backgroundMusicContiniue.Instance.m_AudioSource.Pause();
    }

    // Update is called once per frame
    void Update()
    {
        
        if(m_AudioSource.volume < 1 && music.musicFadeOut == false)
        {

            // Default m_FadeInTime 1 gives deltaTime / 2 per frame: about two seconds from silence
            // to full volume.
            m_AudioSource.volume += Time.deltaTime / (m_FadeInTime+ 1);
        }
        if (music.musicFadeOut == true)
        {
             Debug.Log("Gre v zanko");
            if (m_AudioSource.volume > 0 )
            {

                m_AudioSource.volume += -1*Time.deltaTime / (m_FadeInTime + 1);
                
            }
        }
        else if (m_AudioSource.volume >= 1)
        {
            // Removes only this component, not the AudioSource, so the music keeps playing at full
            // volume with no further fading.
            Destroy(this);
            
        }

       
        


        
    }
}
