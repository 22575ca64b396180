using UnityEngine;
using UnityEngine.Events;

    /// <summary>
    /// Moves the player with smoothed horizontal velocity, crouching, facing flips and ground-only
    /// jumps.
    /// </summary>
    public class CharacterController2D : MonoBehaviour
    {
      
      [SerializeField] private float m_JumpForce = 400f; // vrednost za velikost skoka          // Amount of force added when the player jumps.
      [Range(0, 1)] [SerializeField] private float m_CrouchSpeed = .36f; // zmanjsa karakterno zadobanje                          // Amount of maxSpeed applied to crouching movement. 1 = 100%
      [Range(0, .3f)] [SerializeField] private float m_MovementSmoothing = .05f;  // določa gladkost gibanja igralca v zraku   // How much to smooth out the movement
      [SerializeField] private bool m_AirControl = false;                         // ali igralec ostemme nadzor ko je v zraku in koliko // Whether or not a player can steer while jumping;
      [SerializeField] private LayerMask m_WhatIsGround;                          // A mask determining what is ground to the character
      [SerializeField] private Transform m_GroundCheck;                           // A position marking where to check if the player is grounded.
      [SerializeField] private Transform m_CeilingCheck;                          // A position marking where to check for ceilings
      [SerializeField] private Collider2D m_CrouchDisableCollider;                // A collider that will be disabled when crouching

      const float k_GroundedRadius = .2f; // Radius of the overlap circle to determine if grounded
      private bool m_Grounded;            // Whether or not the player is grounded.
      const float k_CeilingRadius = .2f; // Radius of the overlap circle to determine if the player can stand up
      private Rigidbody2D m_Rigidbody2D;
      private bool m_FacingRight = true;  // For determining which way the player is currently facing.
      private Vector3 m_Velocity = Vector3.zero; // to je var ki doloci kako smo hitri s strani na stran
    public Animator anima;

      [Header("Events")]                  //definira trenutek pristanka   
      [Space]

      public UnityEvent OnLandEvent;


      [System.Serializable]
      public class BoolEvent : UnityEvent<bool> { }

      public BoolEvent OnCrouchEvent;
      private bool m_wasCrouching = false;

    void Awake()
    {

        m_Rigidbody2D = GetComponent<Rigidbody2D>();
        if (OnLandEvent == null)
        {
            OnLandEvent = new UnityEvent();

        }
        if (OnCrouchEvent == null)
        {
            OnCrouchEvent = new BoolEvent();
        }

    }
    void FixedUpdate()
    {
        // The previous state is kept so OnLandEvent fires only on the step the player touches
        // ground again.
        bool wasGrounded = m_Grounded;
        m_Grounded = false;


        // The player is grounded if a circlecast to the groundcheck position hits anything designated as ground
        anima.SetBool("skok", true);
        Collider2D[] colliders = Physics2D.OverlapCircleAll(m_GroundCheck.position, k_GroundedRadius, m_WhatIsGround);
        for (int i = 0; i < colliders.Length; i++)
        {
            // The player's own collider is skipped when it is on a ground layer.
            if (colliders[i].gameObject != gameObject)
            {
                m_Grounded = true;
                anima.SetBool("skok", false);
                if (wasGrounded == false)
                {
                    OnLandEvent.Invoke();

                }
            }
        }
        }

        /// <summary>
        /// move is horizontal input, scaled by 10 into target speed; crouch and jump are this
        /// frame's requests.
        /// </summary>
        public void Move(float move, bool crouch, bool jump)
        {
            // If crouching, check to see if the character can stand up
            if (!crouch) // if player isn't crouching
            {
                // If the character has a ceiling preventing them from standing up, keep them crouching
                if (Physics2D.OverlapCircle(m_CeilingCheck.position, k_CeilingRadius, m_WhatIsGround))
                {
                    // Standing up is refused while something on the ground layers overlaps the
                    // ceiling check.
                    crouch = true;
                }
            }

            //only control the player if grounded or airControl is turned on
            if (m_Grounded || m_AirControl)
            {
          
                // If crouching
                if (crouch) 
                {

                    // Crouch events fire only on a change, not every frame the state holds.
                    if (!m_wasCrouching)
                    {
                        m_wasCrouching = true;
                        OnCrouchEvent.Invoke(true);
                    }

                // Reduce the speed by the crouchSpeed multiplier
               

                move *= m_CrouchSpeed;

                    // Disable one of the colliders when crouching
                    if (m_CrouchDisableCollider != null)
                        m_CrouchDisableCollider.enabled = false;
                }
                else
                {
                    // Enable the collider when not crouching
                    if (m_CrouchDisableCollider != null)
                        m_CrouchDisableCollider.enabled = true;

                    if (m_wasCrouching)
                    {
                        m_wasCrouching = false;
                        OnCrouchEvent.Invoke(false);
                    }
                
            }
                
           

            // Move the character by finding the target velocity
            Vector3 targetVelocity = new Vector2(move * 10f, m_Rigidbody2D.velocity.y);

                // And then smoothing it out and applying it to the character
                m_Rigidbody2D.velocity = Vector3.SmoothDamp(m_Rigidbody2D.velocity, targetVelocity, ref m_Velocity, m_MovementSmoothing);
                

            // If the input is moving the player right and the player is facing left...
            if (move > 0 && !m_FacingRight)
                {
                    // ... flip the player.
                    Flip();
                }
            // Otherwise if the input is moving the player left and the player is facing right...
                else if (move < 0 && m_FacingRight)
            {
                    // ... flip the player.
                    Flip();
                }
        }
        // If the player should jump...
        if (m_Grounded && jump)
        {
            // Add a vertical force to the player.
            m_Grounded = false;
            m_Rigidbody2D.AddForce(new Vector2(0f, m_JumpForce));
        }
        
    }

        private void Flip()
        {
            // Switch the way the player is labelled as facing.
            m_FacingRight = !m_FacingRight;

            // Rotating 180 degrees about y also turns child objects such as the fire point, unlike
            // flipping the sprite alone.
            transform.Rotate(0f, 180f, 0f);
        }

    }
