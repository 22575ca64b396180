/*
 * Keeps one music player alive across scene loads and fades its volume in or out by
 * music.musicFadeOut, at the same rate as BackgroundMusic.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class backgroundMusicContiniue : MonoBehaviour
{

    public AudioSource m_AudioSource;
    public int m_FadeInTime = 1;
    public fadeinout music;
    private static backgroundMusicContiniue instance;
    private void Start()
    {

    }
    public static backgroundMusicContiniue Instance { get { return instance; } }
    void Awake()
    {
        // A later copy, such as one in a reloaded scene, removes its whole GameObject and stops
        // before claiming the instance.
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;

        }
       
        instance = this;
        DontDestroyOnLoad(gameObject);

        m_AudioSource = GetComponent<AudioSource>();
        
        

    }

    // Update is called once per frame
    void Update()
    {

        if (m_AudioSource.volume < 1 && music.musicFadeOut == false)
        {

            m_AudioSource.volume += Time.deltaTime / (m_FadeInTime + 1);
        }
        if (music.musicFadeOut == true)
        {
            Debug.Log("Gre v zanko");
            if (m_AudioSource.volume > 0)
            {

                m_AudioSource.volume += -1 * Time.deltaTime / (m_FadeInTime + 1);

            }
        }
        else if (m_AudioSource.volume >= 1)
        {
            // Removes only this component; the AudioSource keeps playing at full volume.
            Destroy(this);

        }
        





    }
}
