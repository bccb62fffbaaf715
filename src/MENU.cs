/*
 * Button handlers for the main menu: load build index 5 to play, quit the application, switch
 * between the menu and instructions canvases, or load build index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MENU : MonoBehaviour
{
    public GameObject mainMenuCanvas;
    public GameObject instructionsCanvas;

    public void PlayGame()
    {
        SceneManager.LoadScene(5);
    }

    public void QuitGame()
    {
        // Application.Quit has no effect while running inside the editor.
        Application.Quit();
    }

    public void ShowInstructions()
    {
        mainMenuCanvas.SetActive(false);
        instructionsCanvas.SetActive(true);
    }

    public void HideInstructions()
    {
        mainMenuCanvas.SetActive(true);
        instructionsCanvas.SetActive(false);
    }

    public void BackToMainMenu()
    {
        SceneManager.LoadScene(0);
    }
}
