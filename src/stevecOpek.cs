using UnityEngine;
using UnityEngine.UI;

public class stevecOpek : MonoBehaviour
{

    public InventoryHandler inventorySkripta1;
    Text besedilo2;
    // Start is called before the first frame update
    void Start()
    {
        besedilo2 = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Slot 2 holds the brick count, shown in this label every frame.
        besedilo2.text = "" + inventorySkripta1.seznamStevcev[2];
    }
}
