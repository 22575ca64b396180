/*
 * Moves a 2D player by setting its Rigidbody2D velocity from the horizontal axis each frame, gives
 * an upward impulse on the up arrow while canJump is set, and sets the levo and desno animator
 * flags from the direction. The collision callbacks keep canJump in step with contact: entering a
 * Platform or movePlatform sets it, and leaving any collider clears it.
 */
using UnityEngine;

public class MovementScript : MonoBehaviour
{
    private Vector2 move;
    private float moveX;
    public Rigidbody2D rb2d;
    public float jump_speed;
    private float speed;
    private bool canJump;
    public GameObject player;
    public Animator anima;

    void Start()
    {
        // Start overwrites any inspector value of jump_speed, and speed is fixed at 5 units per
        // second.
        jump_speed = 8.0f;
        speed = 5.0f;
        canJump = true;
    }

    
    // Update is called once per frame
    void Update()
    {
        moveX = Input.GetAxisRaw("Horizontal");

        // GetKeyDown is true only on the frame the key goes down, so holding the arrow gives a
        // single impulse.
        if(canJump && Input.GetKeyDown(KeyCode.UpArrow))
        {
            rb2d.AddForce(Vector2.up * jump_speed, ForceMode2D.Impulse);
        }

        // Horizontal velocity is replaced outright each frame, while vertical velocity is kept so
        // jumps and gravity still act.
        move = new Vector2(moveX * speed, rb2d.velocity.y);
        rb2d.velocity = move;

        if(moveX < 0.0f)
        {
            anima.SetBool("levo", true);
            anima.SetBool("desno", false);
        }
        if(moveX > 0.0f)
        {
            anima.SetBool("levo", false);
            anima.SetBool("desno", true);
        }
        if(moveX == 0)
        {
            anima.SetBool("levo", false);
            anima.SetBool("desno", false);
        }
        


    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        Debug.Log("collision enter");
        Debug.Log(gameObject.tag);
        Debug.Log(collision.gameObject.tag);
        if (collision.gameObject.tag == "Platform")
        {
            canJump = true;
        } 

        if (collision.gameObject.tag == "movePlatform")
        {
            canJump = true;
        }       
    }

    private void OnCollisionExit2D(Collision2D collision)
    {
        canJump = false;
    }

    void Flip()
    {        
        transform.Rotate(0.0f, 180.0f, 0.0f);
    }

    


}
