/*
 * Toggles a text panel with Space while the player is in the trigger, and leaving hides it.
 * Closing the panel by key also clears isPlayerColliding, so it cannot be reopened until the
 * player exits and enters again.
 */
using UnityEngine;
using TMPro;

public class crepinje : MonoBehaviour
{
    public GameObject textPanel;
    private TMP_Text text;
    private bool isPlayerColliding;

    void Start()
    {
        text = textPanel.GetComponentInChildren<TMP_Text>();
        textPanel.SetActive(false);
        isPlayerColliding = false;
    }

    void Update()
    {
        if (isPlayerColliding && Input.GetKeyDown(KeyCode.Space))
        {
            // activeSelf reads the panel's own active flag, so the toggle follows whatever the
            // panel was last set to.
            if (textPanel.activeSelf)
            {
                textPanel.SetActive(false);
                isPlayerColliding = false;
            }
            else
            {
                textPanel.SetActive(true);
            }
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            isPlayerColliding = true;
        }
    }

    void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.CompareTag("Player"))
        {
            isPlayerColliding = false;
            textPanel.SetActive(false);
        }
    }
}
