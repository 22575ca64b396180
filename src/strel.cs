using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class strel : MonoBehaviour

{
    

    bool canShoot = true;
    public Vector2 offset = new Vector2(0.4f, 0.1f);
    public float cooldown = 5;

    public GameObject projectile;
    public Vector2 velocity;
    public GameObject glavni_lik;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Alpha1) && canShoot)
        {
            // flips gun to shoot left
            if (glavni_lik.transform.localScale.x == 1)
            {
                Vector3 newScale = transform.localScale;
                newScale.x = 1.0f;

                transform.localScale = newScale;
            }

            // flips gun to shoot right
            if (glavni_lik.transform.localScale.x == -1)
            {
                Vector3 newScale = transform.localScale;
                newScale.x = -1.0f;

                transform.localScale = newScale;
            }

            // The offset's x and the horizontal velocity are mirrored by the gun's x scale, so
            // left-facing shots spawn and travel to the left.
            Instantiate(projectile, (Vector2)transform.position + new Vector2(offset.x * transform.localScale.x, offset.y), Quaternion.identity).GetComponent<Rigidbody2D>().velocity =
            new Vector2(velocity.x * transform.localScale.x, velocity.y);
            StartCoroutine(CanShoot());
            
        }
    }

    IEnumerator CanShoot()
    {
        canShoot = false;
        yield return new WaitForSeconds(cooldown);
        canShoot = true;
    }




    void OnTriggerEnter2D(Collider2D hitInfo)
    {
        Debug.Log(hitInfo.name);
    }


}
