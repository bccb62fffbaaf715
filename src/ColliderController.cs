/*
 * Turns this object's box collider off once the static counter in score reaches 8 or more, and
 * turns it back on while the count is below 8.
 */
using UnityEngine;

public class ColliderController : MonoBehaviour
{
    private BoxCollider2D colliderComponent;

    void Start()
    {
        colliderComponent = GetComponent<BoxCollider2D>();
    }

    void Update()
    {
        int sceneCount = score.GetSceneCount();

        if (sceneCount >= 8)
        {
            colliderComponent.enabled = false;
        }
        else
        {
            colliderComponent.enabled = true;
        }
    }
}
