/*
 * Passes the question buttons' Yes and No clicks on to the assigned LightColliding instance.
 */
using UnityEngine;

public class LightQuestion : MonoBehaviour
{
    public LightColliding lightCollidingScript;

    public void OnYesButtonClick()
    {
        lightCollidingScript.OnYesButtonClick();
    }

    public void OnNoButtonClick()
    {
        lightCollidingScript.OnNoButtonClick();
    }
}
