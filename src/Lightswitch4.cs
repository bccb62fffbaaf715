/*
 * When the player is in the trigger and presses Space, flips the isLightOn flag on lightAnimator4
 * and reports the new state to the LightCounterManager in the scene.
 */
using UnityEngine;

public class Lightswitch4 : MonoBehaviour
{
    public GameObject lightObject4;
    public Animator lightAnimator4;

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
            // Reading the flag before setting it tells which way the switch went: false before
            // means on now, so the count goes up. With no manager in the scene, the count is
            // skipped.
            bool isLightOn = lightAnimator4.GetBool("isLightOn");
            lightAnimator4.SetBool("isLightOn", !isLightOn);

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
