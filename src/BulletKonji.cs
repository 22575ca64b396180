/*
 * Moves a fired projectile and drives a three-stage enemy. A konj hit by an opeka or injekcija is
 * replaced by a smaller clone tagged novkonj, a CD turns that into a still smaller blinking
 * nov2konj, and a kanta finishes it with 100 damage. Each stage change hands the hit enemy's
 * patrol route to premikanje, and any other projectile spawns an extra copy of the enemy 5 units
 * to its right.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BulletKonji : MonoBehaviour
{
    public float speed = 20f;
    public Rigidbody2D rb;
    public GameObject drugikonj;
    public GameObject tretjikonj;
    public MovingPlatform premikanje;
    private bool utripa;
    // Start is called before the first frame update
    void Start()
    {
        rb.velocity = transform.right * speed;
        // Both extra sprites start hidden; drugikonj is shown on the first stage change.
        drugikonj.SetActive(false);
        tretjikonj.SetActive(false);
    }

    [System.Obsolete]
    void OnTriggerEnter2D(Collider2D hitInfo)
    {
        Debug.Log("Gre notr");
        MovingPlatform zadet = hitInfo.GetComponent<MovingPlatform>();
        Debug.Log(zadet);
        if (zadet == null) return;



        if (zadet.tag == "konj")
        {
            if (gameObject.tag == "opeka" || gameObject.tag =="injekcija")
            {
                Destroy(gameObject);
                // premikanje takes over the patrol start, end points and speed of the enemy being
                // replaced.
                premikanje.startPos = zadet.startPos;
                premikanje.pos2 = zadet.pos2;
                premikanje.pos1 = zadet.pos1;
                premikanje.speed = zadet.speed;
                
                drugikonj.active = true;
                // The clone starts with the hit enemy's tag until it is retagged, and the original
                // is then damaged; since the hit enemy keeps its old tag, this same hit matches no
                // later check. Scale shrinks by 0.1 per stage, e.g. 1 to 0.9.
                GameObject NovVirus = Instantiate(zadet.gameObject, zadet.transform.position, Quaternion.identity);
                NovVirus.tag = "novkonj";
                NovVirus.gameObject.transform.localScale += new Vector3(-0.1f, -0.1f, 0f);
                zadet.TakeDamage(100);
                
            }
                
        }
        if (zadet.tag == "novkonj" && gameObject.tag == "CD")
        {
            Debug.Log(zadet);
            Destroy(gameObject);
            premikanje.startPos = zadet.startPos;
            premikanje.pos2 = zadet.pos2;
            premikanje.pos1 = zadet.pos1;
            premikanje.speed = zadet.speed;
            // Instantiate does not copy animator parameters, so the copy is set to blink after it.
            zadet.anim.SetBool("utripa", true);
            Debug.Log(premikanje.anim.GetBool("utripa"));
            GameObject NovVirus = Instantiate(zadet.gameObject, zadet.transform.position, Quaternion.identity);
            NovVirus.tag = "nov2konj";
            NovVirus.GetComponent<MovingPlatform>().anim.SetBool("utripa", true);
            NovVirus.gameObject.transform.localScale += new Vector3(-0.1f, -0.1f, 0f);

               premikanje.anim.SetBool("utripa", true);
            zadet.TakeDamage(100);

            // Keeps FixedUpdate reasserting premikanje's blink flag each physics step.
            utripa = true;
            
            
            
            
        }

        if (zadet.tag == "nov2konj" && gameObject.tag == "kanta")
        {

            Destroy(gameObject);

            zadet.TakeDamage(100);

            
        }
        // Wrong-projectile checks: each stage tag has one accepted projectile tag, and anything
        // else leaves an unscaled duplicate at the same stage.
        if (zadet.tag == "konj" && gameObject.tag != "opeka" && gameObject.tag != "injekcija")
            {
            Destroy(gameObject);
           
            Instantiate(zadet.gameObject, zadet.transform.position+ new Vector3(5,0,0), Quaternion.identity);

        }
        if (zadet.tag == "novkonj" && gameObject.tag != "CD")
        {
            Destroy(gameObject);

            Instantiate(zadet.gameObject, zadet.transform.position + new Vector3(5, 0, 0), Quaternion.identity);

        }
        if (zadet.tag == "nov2konj" && gameObject.tag != "kanta")
        {
            Destroy(gameObject);

            Instantiate(zadet.gameObject, zadet.transform.position + new Vector3(5, 0, 0), Quaternion.identity);

        }
    }
    private void FixedUpdate()
    {
        if(utripa==true)
        {
            premikanje.anim.SetBool("utripa", true);
        }
        

    }


}
