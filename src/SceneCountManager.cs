/*
 * If the static counter in score reads 1, plays the audio and shows the text for five seconds,
 * then hides both the text and this object. On any other count, both are hidden at once.
 */
using UnityEngine;
using System.Collections;

public class SceneCountManager : MonoBehaviour
{
    public GameObject textObject; 
    public AudioSource audioSource;

    void Start()
    {
        if (score.GetSceneCount() == 1)
        {
            ShowText();
        }
        else
        {
            gameObject.SetActive(false);
            textObject.SetActive(false);
        }
    }

    void ShowText()
    {
        StartCoroutine(ShowTextForDuration(5f)); 
    }

    IEnumerator ShowTextForDuration(float duration)
    {
         // The audio source is optional; the text still shows when none is assigned.
         if (audioSource != null)
        {
            audioSource.Play();
        }
        textObject.SetActive(true); 
        yield return new WaitForSeconds(duration);
        textObject.SetActive(false); 
        gameObject.SetActive(false);
    }
}
