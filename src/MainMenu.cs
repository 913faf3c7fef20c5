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
    /// Reference to settings menu item.
    /// </summary>
    public GameObject SettingsMenu = null;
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
    /// Unscaled time since the title started.
    /// </summary>
    private float titleTime = 0.0f;

    /// <summary>  
    /// Pauses the game and hides the title items until they fade in.
    /// </summary>
    void Start()
    {
        Time.timeScale = 0.0f;
        foreach (GameObject item in new[] { Logo, LogoShadow, MenuOptions })
        {
            item.GetComponent<CanvasGroup>().alpha = 0.0f;
        }
    }
    /// <summary>  
    /// Fades in each title item after its delay.
    /// </summary>
    void Update()
    {
        titleTime += Time.unscaledDeltaTime;
        if (titleTime >= LogoFadeInDelay)
        {
            FadeIn(Logo, QuickFadeStep);
        }
        if (titleTime >= LogoShadowFadeInDelay)
        {
            FadeIn(LogoShadow, QuickFadeStep);
        }
        if (titleTime >= MenuFadeInDelay)
        {
            FadeIn(MenuOptions, SlowFadeStep);
        }
    }
    /// <summary>  
    /// Resumes the game and stays in the active state.
    /// </summary>
    public void NewGame()
    {
        Time.timeScale = CustomTimeScale;
        foreach (GameObject item in new[] { Logo, LogoShadow, MenuOptions })
        {
            item.SetActive(false);
        }
    }
    /// <summary>  
    /// Resumes the game and loads a saved game.
    /// </summary>
    public void LoadGame()
    {
        NewGame();
        FindObjectsOfType<BrireLor.ActorLoader>().First(loader => loader.IsPlayer).LoadActor2(true);
    }
    /// <summary>  
    /// Opens the settings menu.
    /// </summary>
    public void OpenSettings()
    {
        SettingsMenu.SetActive(true);
        MenuOptions.SetActive(false);
    }
    /// <summary>  
    /// Exits the game.
    /// </summary>
    public void QuitGame()
    {
        Application.Quit();
    }

    private void FadeIn(GameObject item, float step)
    {
        var group = item.GetComponent<CanvasGroup>();
        group.alpha = Mathf.Min(1.0f, group.alpha + step);
    }
}
