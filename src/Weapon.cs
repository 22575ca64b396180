/*
 * Spends inventory items as projectiles. Each of Fire1 to Fire5 spawns its prefab at firePoint
 * with that point's rotation when the matching counter in inventoryStevec is above zero, then
 * takes one from that counter. The index order matches PickupHandler, from 0 for the injekcija tag
 * to 4 for prekinitev-omrezja.
 */
using UnityEngine;

public class Weapon : MonoBehaviour
{

    public Transform firePoint;
    public GameObject novainjekcijaPrefab;
    public GameObject cdPrefab;
    public GameObject opekaPrefab;
    public GameObject kantaPrefab;
    public GameObject prekinitevPrefab;

    public InventoryHandler inventoryStevec;

    // Update is called once per frame
    void Update()
    {
        // With a count of 2, two presses fire and a third is ignored; the five checks are
        // independent, so several buttons pressed in one frame fire several prefabs.
        if(Input.GetButtonDown("Fire1") && inventoryStevec.seznamStevcev[0] > 0)
        {
            Instantiate(novainjekcijaPrefab, firePoint.position, firePoint.rotation);
            inventoryStevec.seznamStevcev[0] --;
        }

        if(Input.GetButtonDown("Fire2") && inventoryStevec.seznamStevcev[1] > 0)
        {
            Instantiate(cdPrefab, firePoint.position, firePoint.rotation);
            inventoryStevec.seznamStevcev[1] --;
        }

        if(Input.GetButtonDown("Fire3") && inventoryStevec.seznamStevcev[2] > 0)
        {
            Instantiate(opekaPrefab, firePoint.position, firePoint.rotation);
            inventoryStevec.seznamStevcev[2] --;
        }

        if(Input.GetButtonDown("Fire4") && inventoryStevec.seznamStevcev[3] > 0)
        {
            Instantiate(kantaPrefab, firePoint.position, firePoint.rotation);
            inventoryStevec.seznamStevcev[3] --;
        }
        
        if(Input.GetButtonDown("Fire5") && inventoryStevec.seznamStevcev[4] > 0)
        {
            Instantiate(prekinitevPrefab, firePoint.position, firePoint.rotation);
            inventoryStevec.seznamStevcev[4] --;
        }
        
    }
}
