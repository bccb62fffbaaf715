/*
 * Counts, in a static field that keeps its value across scene loads, how many times a score
 * component has started, and shows the total.
 */
using UnityEngine;
using TMPro;

public class score : MonoBehaviour
{
    public TextMeshProUGUI counterText;
    private static int sceneCount = 0;

    void Start()
    {
        // Each Start adds one, so a scene containing two score components counts twice on the same
        // load.
        sceneCount++; 
        UpdateCounterText();
    }

    void UpdateCounterText()
    {
        counterText.text = "Main scene entered: " + sceneCount + " times."; 
    }

    public static int GetSceneCount()
    {
        return sceneCount;
    }
}
