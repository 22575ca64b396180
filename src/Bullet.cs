/*
 * Moves a fired projectile and resolves its hit on an enemy by comparing the enemy's tag with the
 * projectile's own tag. The right projectile damages or unwraps the enemy, and a wrong one spawns
 * an extra copy of it. A CD that unwraps a bubbled virus also switches the premikanje animator to
 * its unbubbled state.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
   public float speed = 20f;
    public Rigidbody2D rb;
  
   public GameObject brezMehurcka;
   public MovingPlatform premikanje;
    public stevecVirusov virusi;
    public GameObject CD;
   private bool trigger;
    // Start is called before the first frame update
    void Start()
    {
        // Flies along its local right axis, so the spawn rotation sets the direction.
        rb.velocity = transform.right * speed;
        brezMehurcka.SetActive(false);
            premikanje.anim.SetBool("mehurcek", true);
       
    }

    [System.Obsolete]
    void OnTriggerEnter2D (Collider2D hitInfo)
    {
        // A collider without a MovingPlatform is not an enemy, and the shot flies on.
        MovingPlatform zadet = hitInfo.GetComponent<MovingPlatform>();
        Debug.Log(zadet);
        if (zadet == null) return;

        if (zadet.tag == "virusMehurcek" && gameObject.tag == "injekcija")
        {
            Destroy(gameObject);

        }
        if (zadet.tag == "Enemy" && gameObject.tag == "injekcija")
        {
            zadet.TakeDamage(100);


            Destroy(gameObject);
        }
        if (zadet.tag == "Enemy" && gameObject.tag != "injekcija")
        {
            // A wrong projectile on an Enemy clones it 5 units right of its pos2 point.
            Instantiate(zadet, zadet.pos2.position+new Vector3(5,0,0) , Quaternion.identity);
            Destroy(gameObject);
        }
        // This check runs after the Enemy checks, so the retag to Enemy takes effect only on a
        // later hit, when an injekcija deals 100 damage. Destroy waits until the frame ends, so
        // the lines after it still run.
        if (zadet.tag == "virusMehurcek" && gameObject.tag == "CD" && zadet.tag != "brez")
        {
            
            Destroy(gameObject);
            premikanje.anim.SetTrigger("brezmehurcka");
            trigger = true;
            premikanje.GetComponent<Animator>().Play("virus-brez-mehurcka");
            zadet.tag = "Enemy";
            zadet.anim.SetTrigger("brezmehurcka");
            zadet.anim.SetBool("mehurcek", true);
        }

    }
    private void FixedUpdate()
    {
        if (trigger)
        {
            premikanje.GetComponent<Animator>().Play("virus-brez-mehurcka");
            premikanje.anim.SetTrigger("brezmehurcka");
            premikanje.anim.SetBool("mehurcek", true);
        }
        
    }

   
}
