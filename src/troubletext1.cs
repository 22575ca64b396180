/*
 * Shows four messages in mytext one after another, 5 seconds apart, and reveals Button 2 seconds
 * after the last one, which is 17 seconds after Start. Button is hidden first so it cannot be
 * clicked during the sequence.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class troubletext1 : MonoBehaviour
{
    public Text mytext;
    public GameObject Button;
    // Start is called before the first frame update
    void Start()
    {
        Button.SetActive(false);
        StartCoroutine(WaitBeforeShow());
    }

    IEnumerator WaitBeforeShow()
    {
        mytext.text = "Kaj si mi naredil!";
        yield return new WaitForSeconds(5f);
        mytext.text = "Okužil si me z virusi in upočasnil moje delovanje.";
        yield return new WaitForSeconds(5f);
        mytext.text = "Tudi vse tvoje datoteke so poškodovane!!";
        yield return new WaitForSeconds(5f);
        mytext.text = "Sedaj pa sam ugotovi kako boš odstranil vse viruse!";
        yield return new WaitForSeconds(2f);
        Button.SetActive(true);
    }
}
