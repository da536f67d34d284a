using UnityEngine;

/// <summary>
/// Storage key names for saved holdings; changing a value makes existing saved data unreachable.
/// </summary>
public class PrefsNames 
{

	/// <summary>
	/// 当前持有物ID
	/// </summary>
	public const string CurrentHolding="current_holding";

	/// <summary>
	/// 向日葵
	/// </summary>
	public const string SunFlower="sunflower";

	/// <summary>
	/// Key for the lucky double-headed sunflower.
	/// </summary>
	public const string SunFlowerDouble="sunflowerdouble";

	/// <summary>
	/// 窝窝头
	/// </summary>
	public const string WoWoTou="wowotou";
	
	/// <summary>
	/// 锅贴
	/// </summary>
	public const string GuoTie="guotie";
	
	/// <summary>
	/// 煎饼果子
	/// </summary>
	public const string JianBingGuoZi="jianbingguozi";
	
	/// <summary>
	/// 排骨米饭
	/// </summary>
	public const string RiceSpareribs="ricespareribs";

	
	/// <summary>
	/// 烤肉
	/// </summary>
	public const string BBQ="bbq";
	
	/// <summary>
	/// 青岛大虾
	/// </summary>
	public const string QingDaoDaXia="qingdaodaxia";

	/// <summary>
	/// 由低至高的QA
	/// </summary>
	public const string TentLow="tentlow";
	/// <summary>
	/// Tent keys from low to high, matching the three tent levels.
	/// </summary>
	public const string TentMedium="tentmedium";
	public const string TentHigh="tenthigh";

	/// <summary>
	/// 自行车
	/// </summary>
	public const string Bike="bike";

	/// <summary>
	/// 船
	/// </summary>
	public const string Boat="boat";

	/// <summary>
	/// 汽车
	/// </summary>
	public const string Car="car";

	/// <summary>
	/// Bag keys, low to high.
	/// </summary>
	public const string BagLow="baglow";
	public const string BagMedium="bagmedium";
	public const string BagHigh="baghigh";

	public const string Bikini="bikini";
	public const string SwimmingRing="swimmingring";
	public const string Glove="glove";
	/// <summary>
	/// Keys with no matching shop item.
	/// </summary>
	public const string Pearl="pearl";
	public const string StarFish="starfish";
	public const string Conch="conch";


	public const string Tea="tea";
	public const string Alcohol="alcohol";
	public const string Snack="snack";
}
