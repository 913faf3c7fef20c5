using UnityEngine.SceneManagement;
using System.Linq;
using UnityEngine;
using UnityEditor;

/// <summary>
/// Plays animations and transitions the game from the title to the active state.
/// </summary>
public class MainMenu : MonoBehaviour
{
    /// <summary>  
    /// Desired time scale.
    /// </summary>
    public float CustomTimeScale = 1.0f;
    /// <summary>  
    /// Reference to logo item.
    /// </summary>
    public GameObject Logo = null;
    /// <summary>  
    /// Reference to logo shadow item.
    /// </summary>
    public GameObject LogoShadow = null;
    /// <summary>  
    /// Reference to menu options item.
    /// </summary>
    public GameObject MenuOptions = null;
    /// <summary>  
    /// Fade offset for logo.
    /// </summary>
    public float QuickFadeStep = 0.1f;
    /// <summary>  
    /// Fade offset for menu options.
    /// </summary>
    public float SlowFadeStep = 0.05f;
    /// <summary>  
    /// Initial delay for fade in of logo.
    /// </summary>
    public float LogoFadeInDelay = 0.25f;
    /// <summary>  
    /// Initial delay for fade in of logo shadow.
    /// </summary>
    public float LogoShadowFadeInDelay = 0.75f;
    /// <summary>  
    /// Initial delay for fade in of menu options.
    /// </summary>
    public float MenuFadeInDelay = 1.5f;

    /// <summary>  
    /// Resumes the game and stays in the active state.
    /// </summary>
    public void NewGame()
    {

    }
    /// <summary>  
    /// Resumes the game and loads a saved game.
    /// </summary>
    public void LoadGame()
    {

    }
    /// <summary>  
    /// Opens the settings menu.
    /// </summary>
    public void OpenSettings()
    {
    }
    /// <summary>  
    /// Exits the game.
    /// </summary>
    public void QuitGame()
    {
    }
}
