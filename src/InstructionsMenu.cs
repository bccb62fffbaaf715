/*
 * Switches between the main-menu and instructions canvases by setting them to opposite states, and
 * loads the scene at build index 0 to return.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class InstructionsMenu : MonoBehaviour
{
    public GameObject mainMenuCanvas;
    public GameObject instructionsCanvas;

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
