/*
 * Hides the gumb button at start and shows it once virusbelezka, both injection notes and the CD
 * note all report placed, checking every physics step.
 */
using UnityEngine;

public class gumbeknapred : MonoBehaviour
{
    public virusbelezka skripta1;
    public injekcijabelezka skripta2;
    public Injekcija1belezka skripta3;
    public CDbelezka skripta4;
    public GameObject gumb;
    void Start()
    {
        gumb.SetActive(false);

    }

    void FixedUpdate()
    {

        Debug.Log(skripta4.notri);






        Debug.Log("notri");
        if (skripta1.notri8 == true && skripta2.notri5 == true && skripta3.notri1 == true && skripta4.notri == true)
        {

            Debug.Log("dela");

            gumb.SetActive(true);
        }

    }
}
