using UnityEngine;
using UnityEngine.UI;

public class stevecPrekinitev : MonoBehaviour
{
    public InventoryHandler inventorySkripta1;
    Text besedilo4;
    // Start is called before the first frame update
    void Start()
    {
        besedilo4 = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Slot 4 holds the network cut-off count, shown in this label every frame.
        besedilo4.text = "" + inventorySkripta1.seznamStevcev[4];
    }
}
