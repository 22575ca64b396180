/*
 * Handles the player touching a tagged trigger. Item tags add one to the matching inventory
 * counter and destroy the pickup. Level-end tags fade the screen and then load the next scene.
 * Only colliders that carry a Newmovementscript count as the player.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PickupHandler : MonoBehaviour
{

    public InventoryHandler inventorySkripta;
    public GameObject prefabs;

    public MovingPlatform enemy;
    public Rigidbody2D player;
    public Newmovementscript smer;
    public LoadIgra menjavaScene;

    public fadeinout zatemnitev;

    
    void Start()
    {
        
    }

    
    void Update()
    {
        
    }



    void OnTriggerEnter2D (Collider2D collider)
    {
        if(collider.transform.GetComponent<Newmovementscript>() != null)
        {
             // The tag-to-index order, from 0 for injekcija to 4 for prekinitev-omrezja, must
             // match the counters that Weapon spends and that the stevec displays read.
             if(gameObject.tag == "injekcija"){
            inventorySkripta.StevecPredmetov(0);
            Destroy(gameObject);
            }

            if(gameObject.tag == "CD"){
            inventorySkripta.StevecPredmetov(1);
            Destroy(gameObject);
            }

            if(gameObject.tag == "opeka"){
            inventorySkripta.StevecPredmetov(2);
            Destroy(gameObject);
            }
            if(gameObject.tag == "kanta"){
            inventorySkripta.StevecPredmetov(3);
            Destroy(gameObject);
            }
            if(gameObject.tag == "prekinitev-omrezja"){
            inventorySkripta.StevecPredmetov(4);
            Destroy(gameObject);
            }

            if(gameObject.tag == "konecvirusov")
            {
                StartCoroutine(Wait(5));
            }

            if(gameObject.tag == "koneccrvov")
            {
                StartCoroutine(Wait(7));
            }

            if(gameObject.tag == "koneckonjev")
            {
                StartCoroutine(Wait(9));
            }
        }
    }


     /// <summary>
     /// Starts the "end" fade animation, waits one second of scaled time so it can play, then loads
     /// the scene by build index through LoadIgra.
     /// </summary>
     IEnumerator Wait(int scena)
    { 
        Debug.Log("Sem notri tudi");
        zatemnitev.FadeInOut.SetTrigger("end");
        yield return new WaitForSeconds(1f);
        menjavaScene.SceneLoader(scena);
    }
    
}
