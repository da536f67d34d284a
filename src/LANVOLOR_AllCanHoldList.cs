/*
 * Gives scene-wide access to the inspector-filled list of all holdable items.
 */
using System.Collections.Generic;
using UnityEngine;

public class LANVOLOR_AllCanHoldList : MonoBehaviour {
	public static LANVOLOR_AllCanHoldList Instance;
	public List<LANVOLOR_Holdings> AllCanHolding;
	private void Awake()
	{
		Instance = this;
	}
}
