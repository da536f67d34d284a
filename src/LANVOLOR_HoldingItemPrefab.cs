using UnityEngine;

/// <summary>
/// Holds the row prefab and parent container for each item type, used by
/// LANVOLOR_HoldingBag.GetHold.
/// </summary>
public class LANVOLOR_HoldingItemPrefab : MonoBehaviour {

    public static LANVOLOR_HoldingItemPrefab Instance;

    public GameObject FoodItem, PropItem, LuckyItem, SpecialItem;
    public Transform TrFood, TrProp, TrLucky, TrSpecial;
    private void Awake()
    {
        // Must run before LANVOLOR_HoldingBag rebuilds rows in its Awake, or Instance is still null
        // there.
        Instance = this;
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
