/*
 * On the player's first entry, stops flowerwalk movement and shows a question with Yes and No
 * buttons. Yes restores movement, shows a message for five seconds, then reloads the active scene.
 * No restores movement and hides the buttons. hasTriggered blocks repeated prompts until any
 * collider leaves or an answer is given.
 */
using UnityEngine;
using TMPro; // Import TextMeshPro namespace
using System.Collections;
using UnityEngine.SceneManagement;

public class QuestionTrigger : MonoBehaviour
{
    public TextMeshProUGUI questionText;
    public TextMeshProUGUI messageText;
    public GameObject buttonPanel;
    public flowerwalk playerMovement;

    /// <summary>
    /// Cleared on every trigger exit, whatever the tag, and after either answer.
    /// </summary>
    private bool hasTriggered = false;

    void Start()
    {
        buttonPanel.SetActive(false);
        messageText.gameObject.SetActive(false);
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (!hasTriggered && collision.gameObject.CompareTag("Player"))
        {
            hasTriggered = true;
            questionText.text = "Odtrgaj rožo?";
            buttonPanel.SetActive(true);
            playerMovement.canMove = false;
            Debug.Log("Player collided with the question trigger.");
        }
    }

    void OnTriggerExit2D(Collider2D collision)
    {
        hasTriggered = false;
    }

    public void OnYesButtonClicked()
    {
        Debug.Log("Yes button clicked");
        buttonPanel.SetActive(false);
        hasTriggered = false;
        // Movement resumes before the five-second message appears, so the player can walk while it
        // is shown.
        playerMovement.canMove = true;
        StartCoroutine(DisplayAndRestartScene());
    }

    /// <summary>
    /// Reloading by build index restarts the current scene, so hasTriggered and all other scene
    /// state start fresh.
    /// </summary>
    IEnumerator DisplayAndRestartScene()
    {
        messageText.text = "Zakaj kradeš? Poberi se!";
        messageText.gameObject.SetActive(true);

        yield return new WaitForSeconds(5f); // Wait for 5 seconds

        messageText.gameObject.SetActive(false);
        // Restart the scene
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }

    public void OnNoButtonClicked()
    {
        Debug.Log("No button clicked");
        buttonPanel.SetActive(false);
        hasTriggered = false;
        playerMovement.canMove = true;
        GetComponent<Collider2D>().enabled = true;
    }
}
