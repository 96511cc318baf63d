/*
 * Starts this object's AudioSource on wake, keeps one copy alive across scene loads, and each
 * frame mutes it unless the active scene is TexasScene1 to TexasScene10. Since it is muted, not
 * stopped, the track continues silently elsewhere and is heard at its current point on return.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TexasMusicDD : MonoBehaviour 
{
    private static TexasMusicDD _instance;
    AudioSource TexasSource;
    void Awake()
    {
        TexasSource = gameObject.GetComponent<AudioSource>();
        TexasSource.Play();

        // The first copy to wake takes the slot while _instance is null or destroyed; any later
        // copy destroys its own object.
        if (_instance == false)
        {
            _instance = this;
        }
        else
        {
            Destroy(gameObject);
        }

        DontDestroyOnLoad(gameObject);
    }

    void Start()
    {
        
    }

    void Update()
    {
        // The name is read again for every comparison, so a scene change takes effect on the next
        // frame.
        if (SceneManager.GetActiveScene().name == "TexasScene1" ||
            SceneManager.GetActiveScene().name == "TexasScene2" ||
            SceneManager.GetActiveScene().name == "TexasScene3" ||
            SceneManager.GetActiveScene().name == "TexasScene4" ||
            SceneManager.GetActiveScene().name == "TexasScene5" ||
            SceneManager.GetActiveScene().name == "TexasScene6" ||
            SceneManager.GetActiveScene().name == "TexasScene7" ||
            SceneManager.GetActiveScene().name == "TexasScene8" ||
            SceneManager.GetActiveScene().name == "TexasScene9" ||
            SceneManager.GetActiveScene().name == "TexasScene10")
        {
            TexasSource.mute = false;
        }
        else
        {
            TexasSource.mute = true;
        }
    }
}
