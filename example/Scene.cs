// The host's part of Unity: the scene that a Unity scene file would hold, built in code from the
// real scripts of src/, with the names, tags and inspector values that they look up
// (../shared/JOBS.md, "What the scene must hold").
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scene
{
    /// <summary>Names of the items that the shop doesn't sell.</summary>
    static readonly Dictionary<HoldingIDToName, string> OtherNames = new Dictionary<HoldingIDToName, string>
    {
        { HoldingIDToName.SUNFLOWER, "向日葵" }, { HoldingIDToName.SUNFLOWERDOUBLE, "双头向日葵" },
        { HoldingIDToName.PEARl, "珍珠" }, { HoldingIDToName.STARFISH, "海星" }, { HoldingIDToName.CONCH, "海螺" },
        { HoldingIDToName.TEA, "茶叶" }, { HoldingIDToName.ALCOHOL, "美酒" }, { HoldingIDToName.SNACK, "小吃" },
    };

    public static void Load()
    {
        // Prefabs and item definitions: kept under an inactive object that is never loaded.
        GameObject assets = Obj("Assets", null, false);
        GameObject managers = Obj("Managers", null), loading = Obj("Loading", null);
        GameObject yard = Obj("Countryard", null, false), home = Obj("Home", null, false), shop = Obj("Shop", null, false);
        GameObject bag = Obj("Bag", null, false), desk = Obj("BagDesk", null, false), gift = Obj("Gift", null, false);
        GameObject album = Obj("Album", null, false), help = Obj("Help", null, false);
        GameObject rename = Obj("Rename", null, false), tips = Obj("Tips", null, false);

        managers.AddComponent<LANVOLOR_AllCanHoldList>().AllCanHolding = Holdings(assets);
        var rows = managers.AddComponent<LANVOLOR_HoldingItemPrefab>();
        managers.AddComponent<LANVOLOR_HoldingBag>();
        var tipsWindow = managers.AddComponent<TipsWindowController>();
        managers.AddComponent<KGameManager>();
        managers.AddComponent<LANVOLOR_Test>();
        tipsWindow.ganmeObj = tips;
        tipsWindow.tips = Label("Text", tips);
        Btn("Close", tips, tipsWindow.Close);

        loading.AddComponent<GameLoadController>().countryard = yard;

        // Bag: tabs, a scroll view and the four category grids, with their row prefabs.
        Btn("Close", bag, bag.AddComponent<BagUIController>().Close);
        Toggle togFood = Obj("TogFood", bag).AddComponent<Toggle>(), togProp = Obj("TogProp", bag).AddComponent<Toggle>();
        Toggle togLucky = Obj("TogLucky", bag).AddComponent<Toggle>();
        togFood.isOn = true;
        var scroll = Obj("Scroll", bag).AddComponent<DragMove>();
        scroll.viewport = Sized(Obj("Viewport", scroll.gameObject), 700, 800);
        scroll.content = Sized(Obj("Content", scroll.viewport.gameObject), 700, 1000);
        rows.TrFood = Grid("Food", scroll.content);
        rows.TrProp = Grid("Prop", scroll.content);
        rows.TrLucky = Grid("Lucky", scroll.content);
        rows.TrSpecial = Grid("Special", scroll.content);
        rows.FoodItem = Row("FoodRow", assets, true);
        rows.PropItem = Row("PropRow", assets, true);
        rows.LuckyItem = Row("LuckyRow", assets, true);
        rows.SpecialItem = Row("SpecialRow", assets, false);

        var yardUI = yard.AddComponent<CountryardUIController>();
        yardUI.goldtext = Label("Gold", yard);
        yardUI.bag = bag;
        yardUI.liwu = gift;
        yardUI.help = help;
        yardUI.shop = shop;
        yardUI.home = home;
        Btn("Bag", yard, yardUI.ShowBag);
        Btn("Liwu", yard, yardUI.ShowLiwu);
        Btn("Help", yard, yardUI.ShowHelp);
        Btn("Shop", yard, yardUI.ShowShop);
        Btn("Home", yard, yardUI.ShowHome);
        GameObject flowers = Obj("XiangRiKui", yard);
        var xiangRiKui = flowers.AddComponent<XiangRiKui>();
        xiangRiKui.xiangrikui = new GameObject[10];
        for (int i = 0; i < 10; i++)
        {
            xiangRiKui.xiangrikui[i] = Btn(i.ToString(), flowers).gameObject;
            xiangRiKui.xiangrikui[i].AddComponent<XRKController>().gold = yardUI.goldtext;
        }
        Button player = Btn("Player", yard);
        var onPlayer = player.gameObject.AddComponent<PLayerOnclick>();
        onPlayer.changName = rename;
        player.onClick.AddListener(onPlayer.Onclick);

        var homeUI = home.AddComponent<HomeUIController>();
        homeUI.goldtext = Label("Gold", home);
        homeUI.bagDesk = desk;
        homeUI.shopUI = shop;
        homeUI.bag = bag;
        homeUI.liwu = gift;
        homeUI.help = help;
        homeUI.countryard = yard;
        homeUI.Motion = Obj("Motion", home, false);
        homeUI.Motion_Eat = Obj("Motion_Eat", home, false);
        homeUI.Motion_Read = Obj("Motion_Read", home, false);
        homeUI.Motion_Read_Bad = Obj("Motion_Read_Bad", home, false);
        homeUI.Motion_Think = Obj("Motion_Think", home, false);
        homeUI.Motion_TV = Obj("Motion_TV", home, false);
        homeUI.Motion_Write = Obj("Motion_Write", home, false);
        Btn("BagDesk", home, homeUI.ShowBagDesk);
        Btn("Bag", home, homeUI.ShowBag);
        Btn("Liwu", home, homeUI.ShowLiwu);
        Btn("Help", home, homeUI.ShowHelp);
        Btn("Countryard", home, homeUI.ShowCountryard);
        Btn("Shop", home, homeUI.ShowShop);
        Obj("Player", home);

        // Shop: the slot grid, the "UItem" and slot prefabs, the description and the two popups.
        var shopUI = shop.AddComponent<ShopUIController>();
        shopUI.goldText = Label("Gold", shop);
        shopUI.home = home;
        shopUI.countryard = yard;
        Btn("Home", shop, shopUI.ShowHome);
        Btn("Countryard", shop, shopUI.ShowCountryard);
        GameObject slots = Obj("Grid", shop);
        var shopItems = slots.AddComponent<ShopItemController>();
        shopItems.ShopUI = shop;
        shopItems.iteamPanel = slots;
        shopItems.shopGZ = slots;
        shopItems.description = Obj("Description", shop);
        Label("Text", shopItems.description);
        GameObject item = Obj("UItem", assets);
        shopItems.model_sp = item.AddComponent<ShangPin>();
        shopItems.model_sp.sp = Obj("sp", item).AddComponent<Image>();
        shopItems.model_sp.sp.gameObject.AddComponent<Button>();
        shopItems.model_sp.biankuang = Btn("biankuang", item);
        shopItems.model_sp.biankuang.gameObject.SetActive(false);
        shopItems.model_sp.icon = Label("icon", item);
        shopItems.model_sp.names = Label("name", item);
        shopItems.model_sp.desc = Label("des", item);
        shopItems.model_sp.id = Label("id", item);
        shopItems.model_sp.money = Label("money", item);
        GameObject slot = Obj("UItemGZ", assets);
        shopItems.model_GZ = slot.AddComponent<UItemGZ>();
        Resources.Add("Prefabs/UItemGZ", slot);
        GameObject buy = Obj("BuyWindow", shop, false);
        var buyWindow = buy.AddComponent<BuyWindow>();
        Label("buyText", Obj("Window", buy));
        buyWindow.gold = shopUI.goldText;
        buyWindow.mask = Btn("Mask", buy);
        buyWindow.YES = Btn("YES", buy);
        buyWindow.NO = Btn("NO", buy);
        Btn("Mask", Obj("NoBuy", shop, false));

        desk.AddComponent<BagDeskPanelsController>();
        var packing = desk.AddComponent<LANVOLOR_PackingzUICtrl>();
        packing.BtnFood = Slot("BtnFood", desk, "food");
        packing.BtnLucky = Slot("BtnLucky", desk, "lucky");
        packing.BtnProp1 = Slot("BtnProp1", desk, "prop1");
        packing.BtnProp2 = Slot("BtnProp2", desk, "prop2");
        packing.BtnClose = Btn("BtnClose", desk);
        packing.BtnComplete = Btn("BtnComplete", desk);
        packing.HoldingUI = bag;
        packing.TogFood = togFood;
        packing.TogProp = togProp;
        packing.TogLucky = togLucky;

        Btn("Close", gift, gift.AddComponent<LiWuPanelsController>().Close);
        Btn("xiangce", gift);
        gift.AddComponent<LANVOLOR_LiWuPanelsController>().PostcardCanvas = album;

        var postcards = album.AddComponent<LANVOLOR_PostcardPanelsController>();
        postcards.PostcardCanvas = album;
        Btn("Button-Close", album);
        Obj("Grid", album);
        GameObject shown = Obj("Image-ShowPostCardBG", Obj("Image-BGMask", album, false));
        Obj("Image-Show", shown).AddComponent<Image>();
        Btn("Button-Close", shown);
        postcards.MXPrefab = Obj("MX", assets);
        GameObject card = Obj("Card", postcards.MXPrefab);
        card.AddComponent<Image>();
        card.AddComponent<Button>();
        card.AddComponent<LANVOLOR_ShowSinglePostCard>();

        Btn("Close", help, help.AddComponent<HelpUIController>().Close);

        var changeName = rename.AddComponent<ChangeNameController>();
        changeName.changeName = Label("Name", rename);
        changeName.changeButton = Btn("OK", rename);

        Engine.Load(managers, loading, yard, home, shop, bag, desk, gift, album, help, rename, tips);
    }

    /// <summary>Every item but NONE; ids 1-18 take the shop's name, description and picture.</summary>
    static List<LANVOLOR_Holdings> Holdings(GameObject parent)
    {
        Shopping.Initialize();
        var shop = new List<InfoItem>(Shopping.info_S_List);
        Shopping.info_S_List.Clear();
        var holdings = new List<LANVOLOR_Holdings>();
        foreach (HoldingIDToName id in Enum.GetValues(typeof(HoldingIDToName)))
        {
            if (id == HoldingIDToName.NONE) continue;
            InfoItem sold = shop.Find(info => info.ID == (int)id);
            var hold = Obj(id.ToString(), parent).AddComponent<LANVOLOR_Holdings>();
            hold.ID = id;
            hold.Type = (int)id <= 6 ? HoldingType.FOOD : (int)id <= 18 ? HoldingType.PROP
                : (int)id <= 106 ? HoldingType.SPECIALTY : HoldingType.LUCKYTHING;
            hold.Name = sold != null ? sold.Name : OtherNames[id];
            hold.Description = sold != null ? sold.Description : "";
            hold.Image = Resources.Load<Sprite>(sold != null ? sold.Icon : "Holdings/" + id);
            holdings.Add(hold);
        }
        return holdings;
    }

    static GameObject Obj(string name, GameObject parent, bool active = true)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    static Text Label(string name, GameObject parent, string text = "")
    {
        var label = Obj(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    static Button Btn(string name, GameObject parent, UnityAction onClick = null)
    {
        var button = Obj(name, parent).AddComponent<Button>();
        if (onClick != null) button.onClick.AddListener(onClick);
        return button;
    }

    static Button Slot(string name, GameObject parent, string tag)
    {
        Button button = Btn(name, parent);
        button.gameObject.AddComponent<Image>();
        button.tag = tag;
        return button;
    }

    static RectTransform Sized(GameObject go, float width, float height)
    {
        var rect = go.GetComponent<RectTransform>();
        rect.sizeDelta = new Vector2(width, height);
        return rect;
    }

    static Transform Grid(string name, Transform parent)
    {
        GameObject go = Obj(name, parent.gameObject);
        var grid = go.AddComponent<GridLayoutGroup>();
        grid.cellSize = new Vector2(200, 200);
        grid.spacing = new Vector2(20, 20);
        go.AddComponent<LANVOLOR_UIContentSize>().ColCount = 3;
        return go.transform;
    }

    /// <summary>A bag row prefab: icon and count, and for all but specialties a name and info.</summary>
    static GameObject Row(string name, GameObject parent, bool described)
    {
        GameObject row = Obj(name, parent);
        row.AddComponent<Button>();
        row.AddComponent<LANVOLOR_HoldItemID>();
        Obj("icon", row).AddComponent<Image>();
        Label("count", row, "0");
        if (described)
        {
            Label("name", row);
            Label("info", row);
        }
        return row;
    }
}
