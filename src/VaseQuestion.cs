/*
 * Forwards the Yes and No button clicks to the assigned VaseColliding instance.
 */
using UnityEngine;

public class VaseQuestion : MonoBehaviour
{
    public VaseColliding vaseCollidingScript;

    public void OnYesButtonClick()
    {
        vaseCollidingScript.OnYesButtonClick();
    }

    public void OnNoButtonClick()
    {
        vaseCollidingScript.OnNoButtonClick();
    }
}
