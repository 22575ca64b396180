using UnityEngine;

public class stevecVirusov : MonoBehaviour
{
    public int stvirusov = 0;
    // Start is called before the first frame update
    void Start()
    {
        stvirusov = GameObject.FindGameObjectsWithTag("Enemy").Length;
    }

    // Update is called once per frame
    void Update()
    {
        stvirusov = GameObject.FindGameObjectsWithTag("Enemy").Length;
    }
}
