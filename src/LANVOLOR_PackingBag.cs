using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 打包背包
/// </summary>
public class LANVOLOR_PackingBag : MonoBehaviour {
    /// <summary>
    /// Set in Awake so other scripts can reach this component once the scene has loaded.
    /// </summary>
    public static LANVOLOR_PackingBag Instance;
    /// <summary>
    /// MonoBehaviours are created by Unity, so this constructor is not how instances are obtained.
    /// </summary>
    public LANVOLOR_PackingBag() { }
    public void Awake()
    {
        Instance = this;
    }
// Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {

    }

    
}
