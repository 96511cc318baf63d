/*
 * Starts this object's AudioSource on wake, keeps one copy alive across scene loads, and each
 * frame mutes it unless the active scene is Egypt1 to Egypt10. Muting rather than stopping lets
 * the track run on silently in other scenes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EgyptMusicDD : MonoBehaviour 
{
    private static EgyptMusicDD _instance;
    AudioSource EgyptSource;
    void Awake()
    {
        EgyptSource = gameObject.GetComponent<AudioSource>();
        EgyptSource.Play();

        // A null or destroyed _instance converts to false, so the first copy to wake claims the
        // slot and any later copy destroys its own object.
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
        if (SceneManager.GetActiveScene().name == "Egypt1" ||
            SceneManager.GetActiveScene().name == "Egypt2" ||
            SceneManager.GetActiveScene().name == "Egypt3" ||
            SceneManager.GetActiveScene().name == "Egypt4" ||
            SceneManager.GetActiveScene().name == "Egypt5" ||
            SceneManager.GetActiveScene().name == "Egypt6" ||
            SceneManager.GetActiveScene().name == "Egypt7" ||
            SceneManager.GetActiveScene().name == "Egypt8" ||
            SceneManager.GetActiveScene().name == "Egypt9" ||
            SceneManager.GetActiveScene().name == "Egypt10")
        {
            EgyptSource.mute = false;
        }
        else
        {
            EgyptSource.mute = true;
        }
    }
}
