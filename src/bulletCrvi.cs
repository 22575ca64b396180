/*
 * Moves a fired projectile and drives a two-stage crv enemy. A prekinitev-omrezja shot replaces it
 * with a clone tagged novcrv and 0.2 smaller, and a kanta then deals the final 100 damage. A kanta
 * on the first stage is only absorbed, while any other projectile spawns an extra copy 5 units to
 * the right.
 */
using UnityEngine;

public class bulletCrvi : MonoBehaviour
{
    public float speed = 20f;
    public Rigidbody2D rb;
    public GameObject drugicrv;
    public MovingPlatform premikanje;

    // Start is called before the first frame update
    void Start()
    {
        rb.velocity = transform.right * speed;
        drugicrv.SetActive(false);
    }

    [System.Obsolete]
    void OnTriggerEnter2D(Collider2D hitInfo)
    {
        Debug.Log("Gre notr");
        MovingPlatform zadet = hitInfo.GetComponent<MovingPlatform>();
        Debug.Log(zadet);
        if (zadet == null) return;

        if (zadet.tag == "crv" && gameObject.tag == "kanta")
        {
            Destroy(gameObject);

        }
        if (zadet.tag == "crv" && gameObject.tag == "prekinitev-omrezja")
        {

            Destroy(gameObject);
            // premikanje takes over the replaced enemy's patrol points and speed, and drugicrv is
            // shown.
            premikanje.startPos= zadet.startPos;
            premikanje.pos2 = zadet.pos2;
            premikanje.pos1= zadet.pos1;
            premikanje.speed = zadet.speed;
            drugicrv.active = true;
            GameObject NovVirus = Instantiate(zadet.gameObject, zadet.transform.position, Quaternion.identity);
            NovVirus.tag= "novcrv";
            // Scale drops by 0.2 on x and y, e.g. 1 to 0.8.
            NovVirus.gameObject.transform.localScale += new Vector3(-0.2f, -0.2f, 0f);
            zadet.TakeDamage(100);
        }
        if (zadet.tag == "novcrv" && gameObject.tag == "kanta")
        {
            Debug.Log(zadet);
            Destroy(gameObject);
            zadet.TakeDamage(100);
            Debug.Log(zadet);
        }
        // Excluding kanta here keeps the first-stage kanta hit from also spawning a copy.
        if (zadet.tag == "crv" && gameObject.tag != "prekinitev-omrezja" && gameObject.tag != "kanta")
        {
            Destroy(gameObject);
            Instantiate(zadet.gameObject, zadet.transform.position+new Vector3(5,0,0), Quaternion.identity);
            }
        if (zadet.tag == "novcrv" && gameObject.tag != "kanta")
        {
            Destroy(gameObject);
            Instantiate(zadet.gameObject, zadet.transform.position + new Vector3(5, 0, 0), Quaternion.identity);
        }
    }
    private void FixedUpdate()
    {
        

    }


}
