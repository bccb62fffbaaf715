/*
 * Whenever a Player-tagged collider enters, starts a coroutine that loads the OVER scene five
 * seconds later; each entry starts another coroutine.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class SceneChangerTrigger : MonoBehaviour
{
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.CompareTag("Player"))
        {
            StartCoroutine(LoadSceneAfterDelay(5f, "OVER"));
        }
    }

    IEnumerator LoadSceneAfterDelay(float delay, string sceneName)
    {
        yield return new WaitForSeconds(delay);
        SceneManager.LoadScene(sceneName);
    }
}
