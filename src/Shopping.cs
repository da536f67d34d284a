/*
 * Defines the shop's goods record and its static catalogue. InfoItem is a read-only set of id,
 * name, description, sprite path, type and price. Shopping.Initialize appends the fixed entries to
 * info_S_List, which ShopItemController lays out in list order.
 */
using System.Collections.Generic;
using UnityEngine;

public class InfoItem
{
    /// <summary>
    /// The argument order differs from the property order: the description comes before the icon,
    /// and the type before the price.
    /// </summary>
    public InfoItem(int id, string name, string des, string icon,int type,int price)
    {
        this.ID = id;               //商品id
        this.Name = name;           //商品名字
        this.Price = price;          //商品价格
        this.Description = des;     //商品说明
        this.Type = type;           //商品类型
        this.Icon = icon;           //商品文件名字     
    }
    //商品编号
    public int ID { get; private set; }
    //商品名称
    public string Name { get; private set; }
    //商品价格
    public int Price { get; private set; }
    //商品说明
    public string Description { get; private set; }
    //商品图片urlpath
    public string Icon { get; private set; }
    //商品类型
    public int Type { get; private set; }
}

public static class Shopping
{
    /// <summary>
    /// List order, not ID, decides which shop slot each entry occupies.
    /// </summary>
    public static List<InfoItem> info_S_List = new List<InfoItem>(); //商品信息list

    //创建信息
    public static void Initialize()  
    {
        //食物
        info_S_List.Add(new InfoItem(1, "窝窝头", "金黄的窝窝头，可以填饱肚子", "Pictures/01窝窝头", 1, 10));
        // Icon values are Resources paths without an extension; ShangPin loads them as Sprites, so
        // each one must name a sprite asset.
        info_S_List.Add(new InfoItem(2, "锅贴", "美味的锅贴，快速提升满腹感", "Pictures/02锅贴", 1, 20));
        info_S_List.Add(new InfoItem(5, "特色烤肉", "肉类含蛋白质丰富，烹调后有浓郁香味,提前告诉他要烤肉，他会很快启程回家哦。", "Pictures/05烤肉", 1, 100));
        info_S_List.Add(new InfoItem(6, "青岛大虾", "鲜香甜咸四种味道相辅相成，回味无穷,吃完这道名气很大的菜，感觉“逼格”会高哦", "Pictures/06青岛大虾", 1, 200));
        //parking
        info_S_List.Add(new InfoItem(15, "行李箱", "要去远一点的地方，所以要多带些东西", "Pictures/行李箱", 3, 600));
        info_S_List.Add(new InfoItem(7, "一级帐篷", "户外过夜必备", "Pictures/帐篷", 2, 300));
        info_S_List.Add(new InfoItem(18, "手套", "玩雪的时候，还是要带手套的吧", "Pictures/手套", 5, 400));
        info_S_List.Add(new InfoItem(16, "比基尼", "随时准备着，说不定会遇上我的命中注定", "Pictures/比基尼", 5, 600));
        info_S_List.Add(new InfoItem(10, "自行车", "骑一辆共享单车，去探秘这座城市的小角落", "Pictures/自行车", 4, 800));


        // IDs 1 to 18 each appear once, but not in order, so these foods land in later slots; the
        // ID is what BuyWindow adds to the bag.
        info_S_List.Add(new InfoItem(3, "煎饼果子", "配料多样，吃完感觉精力满满。", "Pictures/03煎饼果子", 1, 50));
        info_S_List.Add(new InfoItem(4, "排骨米饭", "排骨味美肉嫩，不柴不腻，汤汁咸淡适中，与米搭配香而不腻，味道十足。", "Pictures/04排骨米饭", 1, 80));

        info_S_List.Add(new InfoItem(13, "帆布包", "包不求多华丽，结实耐用就很好", "Pictures/帆布包", 3, 300));
        info_S_List.Add(new InfoItem(14, "背包", "不管是不是假日，我都可以随时背包“出走”", "Pictures/背包", 3, 450));
        info_S_List.Add(new InfoItem(8, "二级帐篷", "户外遮蔽风雨、日光的好帮手", "Pictures/二级帐篷", 2, 450));
        info_S_List.Add(new InfoItem(9, "三级帐篷", "撑在地上遮蔽风雨﹑日光并供临时居住的棚子，适合户外野营。", "Pictures/三级帐篷", 2, 600));
        info_S_List.Add(new InfoItem(17, "游泳圈", "海洋萌宝，带你去浪哦", "Pictures/游泳圈", 5, 600));
        info_S_List.Add(new InfoItem(12, "汽车", "有了汽车，我就能帅帅的“漂移”了", "Pictures/汽车", 4, 1000));
        info_S_List.Add(new InfoItem(11, "帆船", "驾一艘船，去往更广阔的海洋", "Pictures/船", 4, 1200));
    }



}
