/*
 * Shows the panel at start; the Yes button handler hides it.
 */
using UnityEngine;
using TMPro;

public class mama : MonoBehaviour
{
    public TMP_Text panelText;
    public GameObject panel;

    void Start()
    {
        panel.SetActive(true);
    }

    public void OnYesButtonClicked()
    {
        panel.SetActive(false);
    }
}
