/*
 * Keeps one copy of this object alive across scene loads and each frame unmutes its AudioSource
 * only in Start, Menu and the five region level-select scenes, muting it everywhere else. Awake
 * here does not call Play.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuMusicDD : MonoBehaviour 
{
    private static MenuMusicDD _instance;
    AudioSource MenuSource;
    void Awake()
    {
        MenuSource = gameObject.GetComponent<AudioSource>();
        // A null or destroyed _instance reads as false, so the first copy keeps the slot and later
        // copies destroy their object.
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
        // These include the five scene names that MenuControll's GoTo methods load, so the menu
        // track stays audible there.
        if (SceneManager.GetActiveScene().name == "Start" ||
            SceneManager.GetActiveScene().name == "Menu" ||
            SceneManager.GetActiveScene().name == "EgyptLevelsSelect" ||
            SceneManager.GetActiveScene().name == "IndiaLevelsSelect" ||
            SceneManager.GetActiveScene().name == "JapanLevelsSelect" ||
            SceneManager.GetActiveScene().name == "TexasScenesSelect" ||
            SceneManager.GetActiveScene().name == "ItalyLevelsSelect")
        {
            MenuSource.mute = false;
        }
        else
        {
            MenuSource.mute = true;
        }
    }
}
