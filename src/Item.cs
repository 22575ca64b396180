/*
 * Plain data pairing an ItemType kind with an amount; it has no behavior of its own.
 */
using UnityEngine;

public class Item
{

    public enum ItemType
    {
        Injekcija,
        CD,
        Opeka,
        Kanta,
        X
    }

    
    
    public ItemType itemType;
    public int amount;
    
}
