// What every level's controller does when the level is solved: keep the progress key and go on.
public interface ILevelControll
{
    /// <summary>
    /// Implementations store their PlayerPrefs key as 1 before loading the next scene.
    /// </summary>
    void GoNext();
}
