/*
 * Side-scrolling movement. Smoothed horizontal input sets velocity in FixedUpdate and flips the
 * object by rotating it 180 degrees around y when it moves left. It also drives a speed animation
 * parameter and footstep audio.
 */
using UnityEngine;

public class walker : MonoBehaviour
{
    [SerializeField]
    private float movementSpeed = 3f;

    private Vector2 movement;
    private Animator animator;
    private Rigidbody2D rigidBody;
    private bool isMoving = false;
    private AudioSource audioSource;

    void Start()
    {
        animator = GetComponent<Animator>();
        rigidBody = GetComponent<Rigidbody2D>();
        audioSource = GetComponent<AudioSource>();
    }

    void Update()
    {
        // GetAxis is smoothed, so movement.x ramps between -1 and 1 instead of jumping straight to
        // full value.
        movement = new Vector2(Input.GetAxis("Horizontal"), 0f);
        animator.SetFloat("speed", Mathf.Abs(movement.x * movementSpeed));

        // Zero input leaves the rotation unchanged, so the last facing is kept while standing
        // still.
        if (movement.x > 0)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 0f, 0f));
        }
        else if (movement.x < 0)
        {
            transform.rotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
        }

        if (Mathf.Abs(movement.x) > 0)
        {
            isMoving = true;
            PlayFootstepSound();
        }
        else
        {
            isMoving = false;
            StopFootstepSound();
        }
    }

    void FixedUpdate()
    {
        // Keeps the current vertical velocity, so gravity or other forces acting on y are not
        // overwritten.
        rigidBody.velocity = new Vector2(movement.x * movementSpeed, rigidBody.velocity.y);
    }

    void PlayFootstepSound()
    {
        if (!audioSource.isPlaying)
        {
            audioSource.Play();
        }
    }

    void StopFootstepSound()
    {
        if (audioSource.isPlaying)
        {
            audioSource.Stop();
        }
    }
}
