/*
 * Holds a static flag telling held-item buttons whether packing is open.
 */
using UnityEngine;

public class LANVOLOR_Global {
	public static bool IS_Open_PACK;
}
