using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Number keys add or use items directly in the bag.
/// </summary>
public class LANVOLOR_Test : MonoBehaviour {
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            LANVOLOR_HoldingBag.Instance.AddInBag(1, 1);
        }
        if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            LANVOLOR_HoldingBag.Instance.AddInBag(2, 1);
        }
        if (Input.GetKeyDown(KeyCode.Alpha3))
        {
            LANVOLOR_HoldingBag.Instance.AddInBag(13, 1);
        }
        if (Input.GetKeyDown(KeyCode.Alpha4))
        {
            LANVOLOR_HoldingBag.Instance.AddInBag(15, 1);
        }
        if (Input.GetKeyDown(KeyCode.Alpha5))
        {
            LANVOLOR_HoldingBag.Instance.AddInBag(101, 1);
        }
        if (Input.GetKeyDown(KeyCode.Alpha6))
        {
            LANVOLOR_HoldingBag.Instance.AddInBag(102, 1);
        }

        if (Input.GetKeyDown(KeyCode.Alpha7))
        {
            // Using an id not in the bag throws, so 7 to 0 need a matching add first.
            LANVOLOR_HoldingBag.Instance.Use(1);
        }
        if (Input.GetKeyDown(KeyCode.Alpha8))
        {
            LANVOLOR_HoldingBag.Instance.Use(2);
        }
        if (Input.GetKeyDown(KeyCode.Alpha9))
        {
            LANVOLOR_HoldingBag.Instance.Use(101);
        }
        if (Input.GetKeyDown(KeyCode.Alpha0))
        {
            LANVOLOR_HoldingBag.Instance.Use(15);
        }
    }
}
