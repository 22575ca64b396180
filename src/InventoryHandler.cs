/*
 * Keeps one pickup counter per item kind in seznamStevcev, indices 0 to 4, zeroed in Start;
 * StevecPredmetov adds one to the counter at the given index.
 */
using UnityEngine;

public class InventoryHandler : MonoBehaviour
{
    
    public bool[] polno;
    public GameObject[] slots;

    public int[] seznamStevcev;

    void Start()
    {
        for (int i = 0; i < 5; i++)
        {
            seznamStevcev[i] = 0;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    
    public void StevecPredmetov(int indeks)
    {
        seznamStevcev[indeks]++;
    }
    
}
