using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

/// <summary>
/// Marker for a shop slot prefab.
/// </summary>
public class UItemGZ : MonoBehaviour {			//初始化格子
	public Image sgz;  //格子里的图片
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
