/*
 * Button on a held-item entry. When it is clicked while the packing flag is set, it writes the
 * item's ID into the packing controller slot named by strTag and shows the item's sprite on the
 * controller's image. It then hides the whole root hierarchy it belongs to.
 */
using UnityEngine;
using UnityEngine.UI;

public class LANVOLOR_HoldItemID : MonoBehaviour {
	public HoldingIDToName IDName;
	[HideInInspector]
	public LANVOLOR_Holdings Hold;
	Button m_btn;
	[HideInInspector]
	public bool m_isUse;
	void Awake()
	{
		m_btn=GetComponent<Button>();
	}

	void OnEnable()
	{
		m_btn.onClick.AddListener(ClickBtn);
	}

	void OnDisable()
	{
		// Clears every listener, not only ClickBtn, so OnEnable can add it again without
		// duplicates.
		m_btn.onClick.RemoveAllListeners();
	}

	void ClickBtn()
	{
        if (LANVOLOR_Global.IS_Open_PACK)
        {
            switch (LANVOLOR_PackingzUICtrl.Instance.strTag)
            {
                case "food":
                    LANVOLOR_PackingzUICtrl.Instance.id_food = (int)Hold.ID;
                    break;
                case "lucky":
                    LANVOLOR_PackingzUICtrl.Instance.id_lucky = (int)Hold.ID;
                    break;
                case "prop1":
                    LANVOLOR_PackingzUICtrl.Instance.id_prop_1 = (int)Hold.ID;
                    break;
                case "prop2":
                    LANVOLOR_PackingzUICtrl.Instance.id_prop_2 = (int)Hold.ID;
                    break;
                default:
                    break;
            }
            LANVOLOR_PackingzUICtrl.Instance.Ima.sprite = Hold.Image;//传入Image为icon
            // Resets the tint to white so the sprite shows in its own colours.
            LANVOLOR_PackingzUICtrl.Instance.Ima.color = Color.white;
            transform.root.gameObject.SetActive(false);
        }
	}
}
