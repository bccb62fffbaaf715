/*
 * Keeps a tally of lights switched on, reported by the switch scripts. When the tally first
 * reaches 5, it waits five seconds and then loads SampleScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LightCounterManager : MonoBehaviour
{
    private int lightCount = 0;
    private bool shouldLoadScene = false;

    public void IncrementLightCount()
    {
        lightCount++;
        Debug.Log("Lights turned on: " + lightCount);
        // shouldLoadScene latches, so switching a light off to drop to 4 and back on to reach 5
        // during the wait starts no second load.
        if (lightCount == 5 && !shouldLoadScene)
        {
            shouldLoadScene = true;
            StartCoroutine(DelayAndLoadScene());
        }
    }

    public void DecrementLightCount()
    {
        lightCount--;
        Debug.Log("Lights turned on: " + lightCount);
    }

    private System.Collections.IEnumerator DelayAndLoadScene()
    {
        yield return new WaitForSeconds(5f);
        SceneManager.LoadScene("SampleScene");
    }
}
