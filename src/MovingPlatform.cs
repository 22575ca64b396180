/*
 * Moves an object back and forth between pos1 and pos2 on each physics step and flips the v_levo
 * animator flag at each end. It also takes damage, and at zero health it raises a sound flag,
 * spawns deathEffect and destroys itself. The first time it becomes visible it sets the zvok flag
 * on a Visible component once, and that component turns the flag into a single sound.
 */
using UnityEngine;

public class MovingPlatform : MonoBehaviour
{
    public Transform pos1, pos2;
    public float speed;
    public Transform startPos;
    public Animator anim;
    public GameObject deathEffect;
    public int health = 100;
    public bool predvajaj = true;

    public Visible zvok;
    public bubblePopZvok zvokec;

    Vector3 nextPos;
    void Start()
    {
        nextPos = startPos.position;
        speed = 0.03f;
        anim.SetBool("utripa",false);
        anim.ResetTrigger("brezmehurcka");
    }

    void FixedUpdate()
    {
        if(transform.position == pos1.position)
        {
            nextPos = pos2.position;
            anim.SetBool("v_levo",true);
        }

        if(transform.position == pos2.position)
        {
            nextPos = pos1.position;
            anim.SetBool("v_levo",false);
        }

        // MoveTowards never overshoots and lands on nextPos, so the equality checks above can
        // detect arrival at each end.
        transform.position = Vector3.MoveTowards(transform.position, nextPos, speed);

       
    }

    public void OnDrawGizmos() 
    {
        Gizmos.DrawLine(pos1.position, pos2.position);
    }

    public void TakeDamage(int damage)
    {
        health -= damage;
        if(health <= 0)
        {
            Die();
        }
    }

    void OnBecameVisible() {
            if(!zvok.zvok && predvajaj)
            {
                zvok.zvok = true;
                predvajaj = false;
            }
        
    }
    void Die()
    {
        Debug.Log("Gre v DIE");
        zvokec.bubbleZvok = true;
        Instantiate(deathEffect, transform.position, Quaternion.identity);
        Destroy(gameObject);
    }
}
