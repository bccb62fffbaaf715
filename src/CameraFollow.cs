/*
 * Each frame, after all Update calls have run, moves the camera part of the way toward the
 * target's x and y while keeping the camera's own depth.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public Transform target; 
    public float smoothing = 5f;

    void LateUpdate()
    {
        Vector3 targetCamPos = target.position;
        targetCamPos.z = transform.position.z;

        transform.position = Vector3.Lerp(transform.position, targetCamPos, smoothing * Time.deltaTime);
    }
}
