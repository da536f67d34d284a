/*
 * Debug keys that drive LANVOLOR_HoldingBag directly: 1 to 6 each add one of a fixed item, and 7,
 * 8, 9 and 0 each use one. Added ids still need a matching definition in LANVOLOR_AllCanHoldList
 * to produce a row.
 */
using UnityEngine;
using UnityEngine.UI;

public class LANVOLOR_Test : MonoBehaviour {
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // GetKeyDown is true only on the frame of the press, so each press makes exactly one call.
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            LANVOLOR_HoldingBag.Instance.AddInBag((int)HoldingIDToName.WOWOTOU, 1);
        }
        if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            LANVOLOR_HoldingBag.Instance.AddInBag((int)HoldingIDToName.GUOTIE, 1);
        }
        if (Input.GetKeyDown(KeyCode.Alpha3))
        {
            LANVOLOR_HoldingBag.Instance.AddInBag((int)HoldingIDToName.BAGLOW, 1);
        }
        if (Input.GetKeyDown(KeyCode.Alpha4))
        {
            LANVOLOR_HoldingBag.Instance.AddInBag((int)HoldingIDToName.BAGHIGH, 1);
        }
        if (Input.GetKeyDown(KeyCode.Alpha5))
        {
            LANVOLOR_HoldingBag.Instance.AddInBag((int)HoldingIDToName.PEARl, 1);
        }
        if (Input.GetKeyDown(KeyCode.Alpha6))
        {
            LANVOLOR_HoldingBag.Instance.AddInBag((int)HoldingIDToName.STARFISH, 1);
        }

        if (Input.GetKeyDown(KeyCode.Alpha7))
        {
            // Using an id not in the bag does nothing, so 7 to 0 need a matching add first.
            LANVOLOR_HoldingBag.Instance.Use((int)HoldingIDToName.WOWOTOU);
        }
        if (Input.GetKeyDown(KeyCode.Alpha8))
        {
            LANVOLOR_HoldingBag.Instance.Use((int)HoldingIDToName.GUOTIE);
        }
        if (Input.GetKeyDown(KeyCode.Alpha9))
        {
            LANVOLOR_HoldingBag.Instance.Use((int)HoldingIDToName.PEARl);
        }
        if (Input.GetKeyDown(KeyCode.Alpha0))
        {
            LANVOLOR_HoldingBag.Instance.Use((int)HoldingIDToName.BAGHIGH);
        }
    }
}
