// The scene, prefabs and data assets that Unity would hold, built in code as the editor would set them up.
// Art is a blank placeholder: every Image is plain white.
using System.Collections.Generic;
using GarriVel;
using PointAndClick;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    public static PointAndClickGameManager Build()
    {
        // Drops the roots and pending destroys of any earlier build, so frames and object searches
        // see only what is built here.
        Engine.Clear();
        TextTable texts = ScriptableObject.CreateInstance<TextTable>();
        // The codes 0 and 1 are the same ObjectIndex values given below to Rose and Sunflower and
        // to the two upgrade lines.
        texts.BasicTextSet = new List<BasicTextSet> { new BasicTextSet { Code = 0, Text = "Rose" }, new BasicTextSet { Code = 1, Text = "Sunflower" } };
        // The TextManager's object is active, so its Awake and OnEnable run inside AddComponent,
        // before textTable is assigned.
        new GameObject("TextManager").AddComponent<TextManager>().textTable = texts;

        GameObject managerObject = new GameObject("GameManager");
        // Kept inactive while its fields are filled, so the manager and anything added under it
        // get no Awake or OnEnable until the SetActive(true) at the end.
        managerObject.SetActive(false);
        PointAndClickGameManager game = managerObject.AddComponent<PointAndClickGameManager>();
        game.PlayerSaveData = new PlayerSaveData();
        game.GameBasicData = ScriptableObject.CreateInstance<GameBasicData>();
        game.GameBasicData.PlantUpGrade = ScriptableObject.CreateInstance<UpgradeTable>();
        // Each tuple is one level of (Cost, AddEa, AutoAdd): Rose's second level costs 10, with
        // AddEa 2 and AutoAdd 1.
        game.GameBasicData.PlantUpGrade.upgradeLines.Add(Line(0, (0, 1, 0), (10, 2, 1), (50, 5, 3)));
        game.GameBasicData.PlantUpGrade.upgradeLines.Add(Line(1, (0, 0, 0), (20, 1, 2), (100, 3, 5)));
        game.E_Initialize(true);
        GameObject inGameManager = game.InGamePage.gameObject;
        // The InGamePage component that E_Initialize put in place is swapped for a PAC_InGame on
        // the same object; DestroyImmediate takes it off the object now, where Destroy would wait
        // for the end of a frame.
        Object.DestroyImmediate(game.InGamePage);
        PAC_InGame pac = inGameManager.AddComponent<PAC_InGame>();
        game.InGamePage = pac;

        // Templates live under this inactive root, so their behaviours get no messages and object
        // searches skip them; Instantiate copies a template root's own active flag, so a copy made
        // with no parent is active.
        Transform prefabs = new GameObject("Prefabs").transform;
        prefabs.gameObject.SetActive(false);
        game.IntroPage.Pre_InGamePage = UI<PointAndClick.IntroPage>("IntroPage", prefabs);
        IntroUIPage intro = UI<IntroUIPage>("IntroUIPage", prefabs, 0, 0, 1920, 1080);
        intro.Logo = UI<Image>("Logo", intro.transform, 0, 0, 600, 300);
        game.IntroPage.Pre_UI_Page = intro;
        game.EndPage.Pre_InGamePage = UI<PointAndClick.EndPage>("EndPage", prefabs);
        game.EndPage.Pre_UI_Page = UI<EndUIPage>("EndUIPage", prefabs, 0, 0, 1920, 1080);

        pac.Plants = ScriptableObject.CreateInstance<SetObjectGroup>();
        // Rose gets one object grid at x 0 under its pivot; Sunflower gets two, at x -50 and 50,
        // one grid width apart.
        pac.Plants.Objects = new List<SetObject> { Plant("Rose", 0, prefabs, 0), Plant("Sunflower", 1, prefabs, -50, 50) };
        pac.Pre_InGamePage = UI<PointAndClick.InGamePage>("InGamePage", prefabs);
        InGameUIPage page = UI<InGameUIPage>("InGameUIPage", prefabs, 0, 0, 1920, 1080);
        pac.Pre_UI_Page = page;
        page.UI_Layout = UI("UI_Layout", page.transform, 0, 0, 1920, 1080);
        for (int g = 0; g < 2; g++)
        {
            // Group centres sit at x -150 and 150 and grids at -100, 0 and 100 within a group, so
            // group 0's grids lie at -250, -150, -50 and group 1's at 50, 150, 250 in the layout's
            // space.
            MapGridGroup group = UI<MapGridGroup>("MapGridGroup" + g, page.UI_Layout, g * 300 - 150, 0, 300, 100);
            group.GridGroupID = g;
            page.GridGroups.Add(group);
            for (int i = 0; i < 3; i++)
            {
                GameObject grid = UI("MapGrid", group.transform, i * 100 - 100, 0).gameObject;
                grid.AddComponent<Image>();
                // The collider matches the grid's 100 by 100 rect; neighbouring boxes share an
                // edge, and a point on it hits whichever box comes first in hierarchy order.
                grid.AddComponent<BoxCollider2D>().size = new Vector2(100, 100);
                grid.AddComponent<MapGrid>();
            }
        }
        page.SetField = UI("SetField", page.UI_Layout);
        page.SettingField = UI("SettingField", page.UI_Layout, 0, 250);
        page.MoneyDataViewer = UI<MoneyDataViewer>("MoneyDataViewer", page.UI_Layout, -700, 450);
        page.MoneyDataViewer.NowMoney = UI<Text>("NowMoney", page.MoneyDataViewer.transform, 0, 0);
        page.MoneyDataViewer.NowSpecialMoney = UI<Text>("NowSpecialMoney", page.MoneyDataViewer.transform, 0, -40);
        page.MoneyDataViewer.ClickMoney = UI<Text>("ClickMoney", page.MoneyDataViewer.transform, 0, -80);
        page.MoneyDataViewer.AutoGetMoney = UI<Text>("AutoGetMoney", page.MoneyDataViewer.transform, 0, -120);
        page.GetMoney = Button<GetMoneyButton>("GetMoney", page.UI_Layout, 0, -300);
        page.ClickerModeButton = Button<ClickerModeButton>("ClickerModeButton", page.UI_Layout, -600, -450);
        page.SetMenuButton = Button<SetModeChange>("SetMenuButton", page.UI_Layout, 0, -450);
        page.UpGradeMenuButton = Button<UpgradeModeChange>("UpGradeMenuButton", page.UI_Layout, 600, -450);
        // Centred at y -740 with height 400, the menu spans -940 to -540, just below the bottom
        // edge of the 1080-high layout.
        page.DownMenu = UI("DownMenu", page.UI_Layout, 0, -740, 1920, 400);
        page.DownMenuContents = UI("DownMenuContents", page.DownMenu, 0, 0, 1920, 400);
        page.PreSetMenu = Menu<SetMenu, SetSlot>("SetMenu", prefabs, 2);
        page.PreUpgradeMenu = Menu<UpgradeMenu, UpgradeSlot>("UpgradeMenu", prefabs, 3);

        // Activating the manager now sends Awake and then OnEnable down its hierarchy, parents
        // before children, with every field above already set; the Prefabs root stays inactive.
        managerObject.SetActive(true);
        return game;
    }

    static UpgradeLine Line(int index, params (int Cost, int AddEa, float AutoAdd)[] levels)
    {
        UpgradeLine line = ScriptableObject.CreateInstance<UpgradeLine>();
        line.ObjectData = new ObjectData { ObjectType = 0, ObjectIndex = index };
        line.upgradeDatas = new List<UpgradeData>();
        foreach (var level in levels)
        {
            line.upgradeDatas.Add(new UpgradeData { Cost = level.Cost, AddEa = level.AddEa, AutoAdd = level.AutoAdd });
        }
        return line;
    }

    // a plant that takes one grid for each x of its object grids, under its GridPivot
    static SetObject Plant(string name, int index, Transform parent, params float[] gridXs)
    {
        SetObject plant = Button<SetObject>(name, parent, 0, 0);
        plant.ObjectData = new ObjectData { ObjectType = 0, ObjectIndex = index };
        plant.GridPivot = UI("GridPivot", plant.transform, 0, -25);
        foreach (float x in gridXs)
        {
            UI<ObjectGrid>("ObjectGrid", plant.GridPivot, x, 0);
        }
        return plant;
    }

    /// <summary>
    /// Builds a 1920 by 400 menu with a contents area and a template slot holding the given number
    /// of Text children at y 100, 60, 20 and so on, a thumbnail at -60 and a slot button at 0.
    /// </summary>
    static DownMenu Menu<TMenu, TSlot>(string name, Transform parent, int texts) where TMenu : DownMenu where TSlot : SlotBasic
    {
        TMenu menu = UI<TMenu>(name, parent, 0, 0, 1920, 400);
        menu.ContentsArea = UI("ContentsArea", menu.transform, 0, 0, 1920, 400);
        TSlot slot = UI<TSlot>("TemplateSlot", menu.transform, 0, 0, 300, 300);
        // The template's own active flag is off, so copies of the menu made by Instantiate keep it
        // inactive even though their root is active.
        slot.gameObject.SetActive(false);
        for (int i = 0; i < texts; i++)
        {
            slot.DynamicText.Add(UI<Text>("Text" + i, slot.transform, 0, 100 - 40 * i));
        }
        slot.ObjectThumbnail = UI("ObjectThumbnail", slot.transform, 0, -60);
        slot.SlotButton = Button<SlotButton>("SlotButton", slot.transform, 0, 0);
        menu.TemplateSlot = slot;
        return menu;
    }

    static T Button<T>(string name, Transform parent, float x, float y) where T : Component
    {
        T button = UI<T>(name, parent, x, y, 300, 100);
        button.gameObject.AddComponent<Image>();
        return button;
    }

    static T UI<T>(string name, Transform parent, float x = 0, float y = 0, float width = 100, float height = 100) where T : Component
    {
        return UI(name, parent, x, y, width, height).gameObject.AddComponent<T>();
    }

    /// <summary>
    /// Adding a RectTransform replaces the plain Transform of the new object in place, so the
    /// returned rect is its transform; SetParent with false keeps local values, and x, y are the
    /// centre in the parent's space.
    /// </summary>
    static RectTransform UI(string name, Transform parent, float x = 0, float y = 0, float width = 100, float height = 100)
    {
        RectTransform rect = new GameObject(name).AddComponent<RectTransform>();
        rect.SetParent(parent, false);
        rect.localPosition = new Vector3(x, y, 0);
        rect.sizeDelta = new Vector2(width, height);
        return rect;
    }
}
