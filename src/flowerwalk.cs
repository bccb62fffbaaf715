/*
 * Moves the object diagonally down-left while the left arrow is held, with a walking animation
 * flag and looping footstep audio. canMove, which QuestionTrigger sets, stops movement and
 * silences the steps.
 */
using UnityEngine;

public class flowerwalk : MonoBehaviour
{
    public float speed = 5f; 
    private Animator animator;
    public bool canMove = true;
    private Vector2 movement = Vector2.zero;
    private bool isMoving = false;
    private AudioSource audioSource;

    void Start()
    {
        animator = GetComponent<Animator>();
        audioSource = GetComponent<AudioSource>();
    }

    void Update()
    {
        if(canMove) {
            if (Input.GetKey(KeyCode.LeftArrow))
            {
                // (-1, -1) normalized is about (-0.707, -0.707), so the diagonal speed equals
                // speed instead of 1.41 times it.
                movement = new Vector2(-1, -1).normalized;
                isMoving = true;
                PlayFootstepSound();
            }
            else
            {
                movement = Vector2.zero;
                isMoving = false;
                StopFootstepSound();
            }

            // Translate moves in local space, and scaling by frame time keeps the distance per
            // second independent of frame rate.
            transform.Translate(movement * speed * Time.deltaTime);
        }
        else {
            movement = Vector2.zero;
            isMoving = false;
            StopFootstepSound();
        }

        animator.SetBool("IsWalking", isMoving);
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
