using UnityEngine;

public class KItemManager : MonoBehaviour {
    /// <summary>
    /// Filled in the inspector.
    /// </summary>
    public KItem[] Items;   //所有可选的物品
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
