/*
 * Starts this object's AudioSource on wake, keeps one copy alive across scene loads, and each
 * frame mutes it unless the active scene is JapanLevel1 to JapanLevel10. Muting keeps playback
 * running, so the track continues where it is when a Japan scene returns.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class JapanMusicDD : MonoBehaviour 
{
    private static JapanMusicDD _instance;
    AudioSource JapanSource;
    void Awake()
    {
        JapanSource = gameObject.GetComponent<AudioSource>();
        JapanSource.Play();

        // The first copy finds _instance null and claims it; any later copy destroys its own
        // object.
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
        // Matching is exact, so only these ten names unmute the track; for example, JapanLevel11
        // would leave it muted.
        if (SceneManager.GetActiveScene().name == "JapanLevel1" ||
            SceneManager.GetActiveScene().name == "JapanLevel2" ||
            SceneManager.GetActiveScene().name == "JapanLevel3" ||
            SceneManager.GetActiveScene().name == "JapanLevel4" ||
            SceneManager.GetActiveScene().name == "JapanLevel5" ||
            SceneManager.GetActiveScene().name == "JapanLevel6" ||
            SceneManager.GetActiveScene().name == "JapanLevel7" ||
            SceneManager.GetActiveScene().name == "JapanLevel8" ||
            SceneManager.GetActiveScene().name == "JapanLevel9" ||
            SceneManager.GetActiveScene().name == "JapanLevel10")
        {
            JapanSource.mute = false;
        }
        else
        {
            JapanSource.mute = true;
        }
    }
}
