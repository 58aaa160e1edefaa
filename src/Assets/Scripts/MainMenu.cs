/*
 * Menu button handlers that load RoundOne or RoundTwo, or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
    public void PlayRoundOnePressed()
    {
        SceneManager.LoadScene("RoundOne");
    }
    public void PlayRoundOTwoPressed()
    {
        SceneManager.LoadScene("RoundTwo");
    }
    public void ExitPressed()
    {
        Application.Quit();
    }
}
