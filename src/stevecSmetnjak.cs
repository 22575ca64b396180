using UnityEngine;
using UnityEngine.UI;

public class stevecSmetnjak : MonoBehaviour
{
    public InventoryHandler inventorySkripta1;
    Text besedilo3;
    // Start is called before the first frame update
    void Start()
    {
        besedilo3 = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Slot 3 holds the bin count, shown in this label every frame.
        besedilo3.text = "" + inventorySkripta1.seznamStevcev[3];
    }
}
