using UnityEngine;
using UnityEngine.UI;

public class stevecInjekcij : MonoBehaviour
{
    public InventoryHandler inventorySkripta;
    Text besedilo0;
    // Start is called before the first frame update
    void Start()
    {
        besedilo0 = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
     // Slot 0 holds the injection count, which is rewritten into the label each frame.
     besedilo0.text = "" + inventorySkripta.seznamStevcev[0];   
    }
}
