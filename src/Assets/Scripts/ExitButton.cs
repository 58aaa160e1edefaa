/*
 * Returns to the Menu scene when its button handler is invoked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ExitButton : MonoBehaviour
{
    public void ExitButtonPressed()
    {
        SceneManager.LoadScene("Menu");
    }
}
