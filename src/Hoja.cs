/*
 * Reads raw axis input and reduces it to one of four directions. Update drives the walk animation
 * and footstep audio and stores a unit direction, which FixedUpdate turns into velocity.
 */
using UnityEngine;

public class Hoja : MonoBehaviour
{
    private Rigidbody2D rb;
    public Animator anim;
    public float moveSpeed;
    public float x, y;
    private bool isWalking;
    private Vector3 moveDir;
    private AudioSource audioSource;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        audioSource = GetComponent<AudioSource>();
    }

    void Update()
    {
        x = Input.GetAxisRaw("Horizontal");
        y = Input.GetAxisRaw("Vertical");

        if (x != 0 || y != 0)
        {
            isWalking = true;
            anim.SetBool("IsMoving", isWalking);
            anim.SetFloat("X", x);
            anim.SetFloat("Y", y);
            if (!audioSource.isPlaying)
            {
                audioSource.Play();
            }
        }
        else
        {
            isWalking = false;
            anim.SetBool("IsMoving", isWalking);
            audioSource.Stop();
        }
        
        // When both axes are pressed, the larger magnitude wins. A tie keeps y, so raw input of
        // (1, 1) becomes (0, 1).
        if (x != 0 && y != 0)
        {
            if (Mathf.Abs(x) > Mathf.Abs(y))
            {
                y = 0;
            }
            else
            {
                x = 0;
            }
        }
      
        moveDir = new Vector3(x, y).normalized;
    }

    void FixedUpdate()
    {
        // Time.deltaTime inside FixedUpdate returns the fixed step, so the resulting speed is
        // moveSpeed multiplied by that step.
        rb.velocity = moveDir * moveSpeed * Time.deltaTime;
    }
}
