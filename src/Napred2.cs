/*
 * Keeps the gumb button hidden until the crvbelezka, prekinitevbelezka and kantabelezka notes
 * report their flags set, then shows it; nothing here hides it again.
 */
using UnityEngine;

public class Napred2 : MonoBehaviour
{
    public crvbelezka skripta1;
    public prekinitevbelezka skripta2;
    public kantabelezka skripta3;

    public GameObject gumb;
    void Start()
    {
        gumb.SetActive(false);

    }
    
    void FixedUpdate()
    {
       
        if(skripta1.notri7==true && skripta2.notri3==true&&skripta3.notri4==true)
       {
            Debug.Log("dela");
            gumb.SetActive(true);
        }
        
    }
}
