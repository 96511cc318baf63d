/*
 * Starts this object's AudioSource on wake, keeps one copy alive across scene loads, and each
 * frame mutes it unless the active scene is ItalyScene1 to ItalyScene10. The track keeps playing
 * while muted, so it is heard again at its current point.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ItalyMusicDD : MonoBehaviour 
{
    private static ItalyMusicDD _instance;
    AudioSource ItalySource;
    void Awake()
    {
        ItalySource = gameObject.GetComponent<AudioSource>();
        ItalySource.Play();

        // The first copy, seeing a null or destroyed _instance, takes the slot; a second copy
        // destroys its own object.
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
        // Names are compared exactly and case-sensitively, so a scene such as ItalyScene11 leaves
        // the track muted.
        if (SceneManager.GetActiveScene().name == "ItalyScene1" ||
            SceneManager.GetActiveScene().name == "ItalyScene2" ||
            SceneManager.GetActiveScene().name == "ItalyScene3" ||
            SceneManager.GetActiveScene().name == "ItalyScene4" ||
            SceneManager.GetActiveScene().name == "ItalyScene5" ||
            SceneManager.GetActiveScene().name == "ItalyScene6" ||
            SceneManager.GetActiveScene().name == "ItalyScene7" ||
            SceneManager.GetActiveScene().name == "ItalyScene8" ||
            SceneManager.GetActiveScene().name == "ItalyScene9" ||
            SceneManager.GetActiveScene().name == "ItalyScene10")
        {
            ItalySource.mute = false;
        }
        else
        {
            ItalySource.mute = true;
        }
    }
}
