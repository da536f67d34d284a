/*
 * Describes one holdable item: its id, category, display name, description and icon, which GetHold
 * finds by ID to build bag rows.
 */
using UnityEngine;
using UnityEngine.UI;


public enum HoldingType
{

    NONE = 0,
    FOOD = 1,
    PROP = 2,
    LUCKYTHING = 3,
    SPECIALTY = 4


}

public class LANVOLOR_Holdings : MonoBehaviour {
    public HoldingIDToName ID;
    public HoldingType Type;   
    public string Name;    
    public int Count;    
    public string Description;    
    public Sprite Image;
    public bool IsUsed = false;
}
