using UnityEngine;

public class injekcije : MonoBehaviour
{
  public GameObject[] injekcijeSeznam;  
  public int stInjekcij;
  public int dodaneInjekcije;

  void Start()
  {
      injekcijeSeznam = GameObject.FindGameObjectsWithTag("injekcija");
      stInjekcij = injekcijeSeznam.Length;
  }

    // Update is called once per frame
    void FixedUpdate()
    {
        injekcijeSeznam = GameObject.FindGameObjectsWithTag("injekcija");
        ZbraneInjekcije();
    }

    public void ZbraneInjekcije()
    {
        // Fewer tagged injections than before counts the whole drop as pickups.
        if(injekcijeSeznam.Length < stInjekcij)
        {
            dodaneInjekcije += stInjekcij - injekcijeSeznam.Length;
            stInjekcij = injekcijeSeznam.Length;
        }
    }
}
