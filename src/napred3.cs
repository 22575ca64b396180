/*
 * Keeps the naprej object hidden until five notes, injekcija, opeka, CD, kanta and konj, all
 * report placed; this is checked each physics step and nothing here hides it again.
 */
using UnityEngine;

public class napred3 : MonoBehaviour
{
    public injekcijabelezka skripta1;
    public opekabelezka skripta2;
    public CDbelezka skripta3;
    public kantabelezka skripta4;
    public konjbelezka skripta5;

    public GameObject naprej;
    void Start()
    {
        naprej.SetActive(false);

    }

    void FixedUpdate()
    {

        if (skripta1.notri5 == true && skripta2.notri2 == true && skripta3.notri == true && skripta4.notri4 == true && skripta5.notri6 == true)
        {
            Debug.Log("dela");
            naprej.SetActive(true);
        }

    }
}
