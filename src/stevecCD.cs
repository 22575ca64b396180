using UnityEngine;
using UnityEngine.UI;

public class stevecCD : MonoBehaviour
{
    public InventoryHandler inventorySkripta1;
    Text besedilo1;
    // Start is called before the first frame update
    void Start()
    {
        besedilo1 = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Slot 1 is the CD count, refreshed every frame.
        besedilo1.text = "" + inventorySkripta1.seznamStevcev[1];
    }
}
