/*
 * When the player enters, shows a message canvas and schedules SampleScene to load after five
 * seconds; leaving clears the text and hides the canvas.
 */
using UnityEngine;
using TMPro; 
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class win : MonoBehaviour
{
    public TMP_Text textToDisplay; 
    public GameObject canvasObject; 

    void Start()
    {
        textToDisplay.text = ""; 
        canvasObject.SetActive(false);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player")) 
        {
            textToDisplay.text = "Vidiš, splača se biti vljuden! Podarim ti košček sestavljanke.";
            canvasObject.SetActive(true);
            // Leaving does not cancel this Invoke, so the scene still loads after an early exit,
            // and each entry schedules one more call.
            Invoke("ChangeScene", 5f);
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            textToDisplay.text = "";
            canvasObject.SetActive(false);
        }
    }

    void ChangeScene()
    {
        SceneManager.LoadScene("SampleScene");
    }
}
