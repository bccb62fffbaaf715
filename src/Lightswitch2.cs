/*
 * While a Player-tagged collider is inside the trigger, Space flips the isLightOn bool on
 * lightAnimator2 and tells the scene's LightCounterManager whether a light went on or off.
 */
using UnityEngine;

public class Lightswitch2 : MonoBehaviour
{
    public GameObject lightObject2;
    public Animator lightAnimator2;
    private bool isPlayerInFrontOfLight = false;

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            isPlayerInFrontOfLight = true;
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.gameObject.CompareTag("Player"))
        {
            isPlayerInFrontOfLight = false;
        }
    }

    private void Update()
    {
        if (isPlayerInFrontOfLight && Input.GetKeyDown(KeyCode.Space))
        {
            // The value from before the flip picks the call: false means the light has just turned
            // on, so the count rises. If no LightCounterManager exists, the animator still flips
            // but nothing is counted.
            bool isLightOn = lightAnimator2.GetBool("isLightOn");
            lightAnimator2.SetBool("isLightOn", !isLightOn);

            LightCounterManager counterManager = Object.FindObjectOfType<LightCounterManager>();
            if (counterManager != null)
            {
                if (!isLightOn)
                {
                    counterManager.IncrementLightCount();
                }
                else
                {
                    counterManager.DecrementLightCount();
                }
            }
        }
    }
}
