/*
 * Reads horizontal input and jump presses each frame, passes them to controller.Move on the
 * physics step, and sets animator flags.
 */
using UnityEngine;

public class Newmovementscript : MonoBehaviour
{
    public CharacterController2D controller;

    public float runSpeed = 40f;

    public float horizontalMove;

   private bool jump;

    public Animator anima;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
        

        // With the axis at 1 and runSpeed 40, Move gets 40 times the fixed step, which is 0.8 at a
        // 0.02 s step.
        horizontalMove = Input.GetAxisRaw("Horizontal") * runSpeed;

        if(Input.GetButtonDown("Jump"))
        {
            // jump stays true until the next FixedUpdate uses it, so a press that falls between
            // physics steps is not lost.
            jump = true;
            anima.SetBool("skok", true);
        }
        
    }

    void FixedUpdate()
    {
        //move our char
        controller.Move(horizontalMove* Time.fixedDeltaTime, false, jump);
        jump = false;

        if(horizontalMove > 0 )
        {
            anima.SetBool("skok", false);
            anima.SetBool("desno", true);
        }

        if(horizontalMove == 0)
        {
            anima.SetBool("skok", false);
            anima.SetBool("desno", false);
        }

        if(horizontalMove < 0 )
        {
            anima.SetBool("skok", false);
            anima.SetBool("desno", true);
        }
        
    }

}
