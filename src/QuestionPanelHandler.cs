/*
 * Relays Yes and No clicks to CollidingObject, which loads FLOWERS or hides the question UI.
 */
using UnityEngine;

public class QuestionPanelHandler : MonoBehaviour
{
    public CollidingObject collidingObjectScript;

    public void OnYesButtonClick()
    {
        collidingObjectScript.OnYesButtonClick();
    }

    public void OnNoButtonClick()
    {
        collidingObjectScript.OnNoButtonClick();
    }
}
