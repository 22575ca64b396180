/*
 * Hides Button at start and shows it after 11 seconds of scaled time, so a timeScale of 0 delays
 * it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class gumbnaprejZacetna : MonoBehaviour
{
    public GameObject Button;
    // Start is called before the first frame update
    void Start()
    {
        Button.SetActive(false);
        StartCoroutine(WaitBeforeShow());
    }

    IEnumerator WaitBeforeShow()
    {
        
        yield return new WaitForSeconds(11f);
        Button.SetActive(true);
    }
}
