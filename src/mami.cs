/*
 * Shows a canvas panel while the player is inside the trigger and hides it on exit. The button
 * handler loads the MENU scene only while the player is still inside.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class mami : MonoBehaviour
{
    public GameObject canvasPanel;
    private bool isPlayerColliding = false;

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            isPlayerColliding = true;
            canvasPanel.SetActive(true);
        }
    }

    void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            isPlayerColliding = false;
            canvasPanel.SetActive(false);
        }
    }

    public void OnButtonPressed()
    {
        if (isPlayerColliding)
        {
            SceneManager.LoadScene("MENU");
        }
    }
}
