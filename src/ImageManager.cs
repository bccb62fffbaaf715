/*
 * When the player enters, picks one image from the static counter in score and shows it inside the
 * container; leaving hides the container.
 */
using UnityEngine;

public class ImageManager : MonoBehaviour
{
    public GameObject imageContainer; 
    public GameObject[] images; 

    void Start()
    {
        imageContainer.SetActive(false);
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player")) 
        {
            Debug.Log("Player entered the collider.");
            int sceneCount = score.GetSceneCount();
            ShowImage(sceneCount);
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            imageContainer.SetActive(false); 
        }
    }

    void ShowImage(int sceneCount)
    {
        
        foreach (GameObject image in images)
        {
            image.SetActive(false);
        }

    
        // Counts below 4 show the first image, and exactly 4, 6 or 8 show the second, third or
        // fourth. Any other count, such as 5 or 9, leaves every image hidden while the container
        // still opens.
        if (sceneCount < 4)
        {
            images[0].SetActive(true);
        }
        else if (sceneCount == 4)
        {
            images[1].SetActive(true);
        }
        else if (sceneCount == 6)
        {
            images[2].SetActive(true);
        }
        else if (sceneCount == 8)
        {
            images[3].SetActive(true);
        }

        imageContainer.SetActive(true); 
    }
}
