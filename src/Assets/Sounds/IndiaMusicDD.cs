/*
 * Starts this object's AudioSource on wake, keeps one copy alive across scene loads, and each
 * frame mutes it unless the active scene is India1 to India10. Because the source is only muted,
 * playback keeps its position while silent.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class IndiaMusicDD : MonoBehaviour 
{
    private static IndiaMusicDD _instance;
    AudioSource EgyptSource;
    void Awake()
    {
        EgyptSource = gameObject.GetComponent<AudioSource>();
        EgyptSource.Play();

        // Unity turns a null or destroyed _instance into false here, so only the first copy
        // registers and every later copy removes its own object.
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
        if (SceneManager.GetActiveScene().name == "India1" ||
            SceneManager.GetActiveScene().name == "India2" ||
            SceneManager.GetActiveScene().name == "India3" ||
            SceneManager.GetActiveScene().name == "India4" ||
            SceneManager.GetActiveScene().name == "India5" ||
            SceneManager.GetActiveScene().name == "India6" ||
            SceneManager.GetActiveScene().name == "India7" ||
            SceneManager.GetActiveScene().name == "India8" ||
            SceneManager.GetActiveScene().name == "India9" ||
            SceneManager.GetActiveScene().name == "India10")
        {
            EgyptSource.mute = false;
        }
        else
        {
            EgyptSource.mute = true;
        }
    }
}
