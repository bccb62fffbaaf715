/*
 * Shows a larger image on Space while the player is inside this trigger and follows its closing
 * with a yes/no question. The enter and exit callbacks only set flags. Update does the toggling
 * and raises the question canvas and panel once per close, provided the image was opened at least
 * once. Yes loads the LIGHTS scene; No hides the question UI.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LightColliding : MonoBehaviour
{
    public GameObject higherQualityImageCanvasObject;
    public GameObject questionCanvasObject;
    public GameObject questionPanelObject;

    private bool isImageVisible = false;
    private bool isCurrentlyViewingImage = false;
    /// <summary>
    /// Becomes true on the first open and stays true; the question never appears before that.
    /// </summary>
    private bool wasViewed = false;
    private bool showQuestionPanel = false;

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            Debug.Log("Enter collider");
            isImageVisible = true;
        }
    }

    void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            Debug.Log("Exit collider");
            isImageVisible = false;

            // Leaving while the image is open counts as closing it, so the question still follows.
            if (isCurrentlyViewingImage)
            {
                higherQualityImageCanvasObject.SetActive(false);
                isCurrentlyViewingImage = false;
                showQuestionPanel = true;
            }
        }
    }

    void Update()
    {
        if (isImageVisible)
        {
            // Both branches test the same key press against opposite states, so one Space press
            // either opens or closes the image, never both in one frame.
            if (!isCurrentlyViewingImage && Input.GetKeyDown(KeyCode.Space))
            {
                if (!wasViewed)
                {
                    wasViewed = true;
                }
                higherQualityImageCanvasObject.SetActive(true);
                isCurrentlyViewingImage = true;
            }
            else if (isCurrentlyViewingImage && Input.GetKeyDown(KeyCode.Space))
            {
                higherQualityImageCanvasObject.SetActive(false);
                isCurrentlyViewingImage = false;
                showQuestionPanel = true;
            }
        }

        if (showQuestionPanel && wasViewed)
        {
            questionCanvasObject.SetActive(true);
            questionPanelObject.SetActive(true);
            showQuestionPanel = false;
        }
    }

    public void OnYesButtonClick()
    {
        Debug.Log("Player clicked Yes!");
        SceneManager.LoadScene("LIGHTS");
    }

    public void OnNoButtonClick()
    {
        Debug.Log("Player clicked No!");
        questionCanvasObject.SetActive(false);
        questionPanelObject.SetActive(false);
    }
}
