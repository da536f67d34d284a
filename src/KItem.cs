using UnityEngine;

public class KItem : MonoBehaviour {
    /// <summary>
    /// Plain data for one item.
    /// </summary>
    public int ID;  //物品的ID
    public string SptiteName;   //物品的图片名称
    public string Description;  //物品的描叙
        // Use this for initialization
        void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
