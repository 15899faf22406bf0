using System.Linq;
using GarriVel;
using PointAndClick;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays the example's scene through the stand-in's frames, as the game is started.
public class GameTests
{
    /// <summary>
    /// One frame sends Start to each active behaviour not yet started, then Update, FixedUpdate and
    /// LateUpdate.
    /// </summary>
    static PointAndClickGameManager Start()
    {
        PointAndClickGameManager game = Scene.Build();
        Input.mousePosition = new Vector3(960, 540, 0);
        Engine.RunFrame(Player.Step);
        return game;
    }

    /// <summary>
    /// 8 s is 128 frames, and IntroFadesTheLogoThenGoesInGame shows that the game is INGAME by
    /// then.
    /// </summary>
    static PointAndClickGameManager InGame()
    {
        PointAndClickGameManager game = Start();
        Player.Wait(8);
        return game;
    }

    static void Click(string name, int n = 0) => Assert.True(Player.Pointer("click", name, n));

    // drags the plant in the setting field by (dx, dy) pixels and drops it
    static SetObject Drop(string plant, float dx, float dy)
    {
        // The 4 frames between down and up let Update follow the moved pointer. The pointer is
        // never put back, so a later drag starts where this one ended.
        SetObject dragged = Object.FindObjectsOfType<SetObject>().First(s => s.name == plant && s.PAC_InGame);
        Assert.True(Player.Pointer("down", plant, 0));
        Input.mousePosition += new Vector3(dx, dy, 0);
        Player.Wait(0.25f);
        Assert.True(Player.Pointer("up", plant, 0));
        return dragged;
    }

    [Fact]
    public void StartSetsUpTheManagerAndShowsTheIntro()
    {
        PointAndClickGameManager game = Start();
        Assert.Equal(Statemachine.STATE.ACTIVATE, game.MyState);
        Assert.Equal(new[] { 0, 0 }, game.PlayerSaveData.PlantObjectUpgrade);
        Assert.IsType<IntroUIPage>(game.IntroPage.UI_Page);
        Assert.Equal("MainCamera", InGameCamera.Get.Camera.tag);
        Assert.True(UI_Camera.Get.Canvas.GetComponent<CanvasScaler>() && UI_Camera.Get.Canvas.GetComponent<GraphicRaycaster>());
        Assert.Equal(UI_Camera.Get.Canvas.transform, game.UIContentsArea.parent);
        Assert.True(TextManager.Get && game.InGameContentsArea);
    }

    [Fact]
    public void IntroFadesTheLogoThenGoesInGame()
    {
        PointAndClickGameManager game = Start();
        Player.Wait(1);
        // One second in, the logo's alpha is partway through its fade.
        Assert.InRange(((IntroUIPage)game.IntroPage.UI_Page).Logo.color.a, 0.4f, 0.6f);
        Player.Wait(7);
        Assert.Equal(GameManagerBasic.GAMESTATE.INGAME, game.MyGameState);
        Assert.False(game.IntroPage.gameObject.activeSelf);
        Assert.IsType<InGameUIPage>(game.PAC_InGame.UI_Page);
    }

    [Fact]
    public void GameStateShowsOnlyItsPagesAndDeactivatingGoesBackToIntro()
    {
        PointAndClickGameManager game = InGame();
        game.MyGameState = GameManagerBasic.GAMESTATE.GAMEEND;
        Player.Wait(1);
        Assert.Equal(GameManagerBasic.GAMESTATE.GAMEEND, game.MyGameState);
        Assert.IsType<EndUIPage>(game.EndPage.UI_Page);
        Assert.False(game.PAC_InGame.gameObject.activeSelf || game.IntroPage.gameObject.activeSelf);
        game.MyState = Statemachine.STATE.DEACTIVATE;
        Player.Wait(1);
        Assert.Equal(GameManagerBasic.GAMESTATE.INTRO, game.MyGameState);
        Assert.False(game.EndPage.gameObject.activeSelf || game.PAC_InGame.gameObject.activeSelf || game.IntroPage.gameObject.activeSelf);
        Assert.Equal(0, game.UIContentsArea.childCount);
    }

    [Fact]
    public void TappingAddsTheClickValue()
    {
        PointAndClickGameManager game = InGame();
        Click("GetMoney");
        Click("GetMoney");
        // Each tap adds 1, and the text already shows the sum after the click's own frame.
        Assert.Equal(2, game.PlayerSaveData.Player_Money);
        Assert.Equal("2", game.PAC_InGame.InGameUIPage.MoneyDataViewer.NowMoney.text);
    }

    [Fact]
    public void EachGameMinuteAddsTheAutoValue()
    {
        PointAndClickGameManager game = InGame();
        game.PAC_InGame.AutoGetMoney = 3;
        // 60 s is 960 frames of exactly 0.0625 s, so the clock reaches 60 without rounding error
        // and the auto value is paid once.
        Player.Wait(60);
        Assert.Equal(3, game.PlayerSaveData.Player_Money);
    }

    [Fact]
    public void ModeButtonsMoveTheLayoutAndOpenTheirMenu()
    {
        PointAndClickGameManager game = InGame();
        InGameUIPage page = game.PAC_InGame.InGameUIPage;
        Click("UpGradeMenuButton");
        Assert.Equal(PAC_InGame.GAMEMODE.UPGRADE, game.PAC_InGame.myGameMode);
        // Switching to the set menu below replaces the upgrade menu rather than adding a second
        // child.
        Assert.Equal(400, page.UI_Layout.anchoredPosition.y);
        Assert.IsType<UpgradeMenu>(page.DownMenuContents.GetChild(0).GetComponent<DownMenu>());
        Click("SetMenuButton");
        Assert.IsType<SetMenu>(page.DownMenuContents.GetChild(0).GetComponent<DownMenu>());
        Assert.Equal(1, page.DownMenuContents.childCount);
        Click("ClickerModeButton");
        Assert.Equal(PAC_InGame.GAMEMODE.CLICKER, game.PAC_InGame.myGameMode);
        Assert.Equal(0, page.UI_Layout.anchoredPosition.y);
    }

    [Fact]
    public void UpgradeSlotBuysTheNextLevelAndRecomputesIncome()
    {
        PointAndClickGameManager game = InGame();
        game.PlayerSaveData.Player_Money = 15;
        Click("UpGradeMenuButton");
        Click("SlotButton", 0);
        // With 15 money the first level of entry 0 costs 10, leaving 5.
        Assert.Equal(5, game.PlayerSaveData.Player_Money);
        Assert.Equal(new[] { 1, 0 }, game.PlayerSaveData.PlantObjectUpgrade);
        MoneyDataViewer viewer = game.PAC_InGame.InGameUIPage.MoneyDataViewer;
        Assert.Equal(new[] { "5", "2", "1" }, new[] { viewer.NowMoney.text, viewer.ClickMoney.text, viewer.AutoGetMoney.text });
    }

    [Fact]
    public void UpgradeIsRefusedWithoutMoneyAndAtTheLastLevel()
    {
        PointAndClickGameManager game = InGame();
        game.PlayerSaveData.Player_Money = 19;
        // The first level of entry 1 costs more than 19. From 1000 the two levels cost 120
        // together, and the third is refused with 880 left, so level 2 is the top.
        Assert.False(game.Upgrade(0, 1));
        game.PlayerSaveData.Player_Money = 1000;
        Assert.True(game.Upgrade(0, 1) && game.Upgrade(0, 1));
        Assert.False(game.Upgrade(0, 1));
        Assert.Equal(880, game.PlayerSaveData.Player_Money);
        Assert.Equal(2, game.PlayerSaveData.PlantObjectUpgrade[1]);
    }

    [Fact]
    public void SetSlotPutsAPlantThatDropsOntoFreeGrids()
    {
        PointAndClickGameManager game = InGame();
        InGameUIPage page = game.PAC_InGame.InGameUIPage;
        Click("SetMenuButton");
        Click("SlotButton", 1);
        Assert.Equal(PAC_InGame.GAMEMODE.SETTING, game.PAC_InGame.myGameMode);
        // Dragged 200 left and 225 down, the sunflower colours grid 1 of group 0 red before the
        // drop.
        Assert.True(Player.Pointer("down", "Sunflower(Clone)", 0));
        Input.mousePosition += new Vector3(-200, -225, 0);
        Player.Wait(0.25f);
        Assert.Equal(Color.red, page.GridGroups[0].mapGrids[1].GetComponent<Image>().color);
        Assert.True(Player.Pointer("up", "Sunflower(Clone)", 0));
        // The sunflower fills grids 0 and 1 of group 0, with its GridPivot at their midpoint.
        SetObject plant = page.GridGroups[0].mapGrids[0].SetObject;
        Assert.Equal(plant, page.GridGroups[0].mapGrids[1].SetObject);
        Assert.Equal(page.SetField, plant.transform.parent);
        Assert.Equal((page.GridGroups[0].mapGrids[0].transform.position + page.GridGroups[0].mapGrids[1].transform.position) / 2, plant.GridPivot.position);
        Assert.Equal(PAC_InGame.GAMEMODE.SET, game.PAC_InGame.myGameMode);
    }

    [Fact]
    public void DropIsRefusedOffTheGridOverATakenGridAndAcrossGroups()
    {
        PointAndClickGameManager game = InGame();
        InGameUIPage page = game.PAC_InGame.InGameUIPage;
        Click("SetMenuButton");
        Click("SlotButton", 0);
        // The rose drag leaves the pointer at (710, 315), so the three sunflower drags end at
        // (710, 415), (710, 190) and (510, -35).
        Drop("Rose(Clone)", -250, -225);
        Click("SlotButton", 1);
        foreach (Vector3 move in new[] { new Vector3(0, 100, 0), new Vector3(0, -225, 0), new Vector3(-200, -225, 0) })
        {
            SetObject plant = Drop("Sunflower(Clone)", move.x, move.y);
            Assert.Equal(page.SettingField, plant.transform.parent);
            Assert.Equal(Vector3.zero, plant.transform.localPosition);
            Assert.Equal(PAC_InGame.GAMEMODE.SETTING, game.PAC_InGame.myGameMode);
        }
        Assert.Null(page.GridGroups[0].mapGrids[1].SetObject);
    }

    [Fact]
    public void PlayClockRollsSecondsIntoMinutesHoursAndDays()
    {
        PointAndClickGameManager game = InGame();
        // 59.96875 + 0.0625 = 60.03125 s, so one frame carries a minute. That makes the 60th
        // minute an hour and the 24th hour a day, leaving 0.03125 s; both values are exact in
        // binary.
        game.PlayTimeS = 59.96875f;
        game.PlayTimeM = 59;
        game.PlayTimeH = 23;
        Engine.RunFrame(Player.Step);
        Assert.Equal(new[] { 1, 0, 0 }, new[] { game.PlayTimeD, game.PlayTimeH, game.PlayTimeM });
        Assert.Equal(0.03125f, game.PlayTimeS);
    }

    [Fact]
    public void SetMenuSlotsShowTheTextManagersTexts()
    {
        InGame();
        Click("SetMenuButton");
        Assert.Equal("ItemName_Sunflower", Object.FindObjectsOfType<SetSlot>()[1].DynamicText[0].text);
    }

    [Fact]
    public void LaterTextRowWinsAndAMissingCodeAnswersItself()
    {
        Start();
        // A row appended for code 0 and read after E_Initialize wins over any earlier row. Code 7
        // has no row and comes back as "7".
        TextManager.Get.textTable.BasicTextSet.Add(new BasicTextSet { Code = 0, Text = "Tulip" });
        TextManager.Get.E_Initialize();
        Assert.Equal("Tulip", TextManager.Get.GetText(0));
        Assert.Equal("7", TextManager.Get.GetText(7));
    }

    [Fact]
    public void CamerasKeepTheGameAspectAndTheScalerFollowsIt()
    {
        PointAndClickGameManager game = Scene.Build();
        // This is set before the first frame. 4:3 at the full 1080 px height of the 16:9 screen is
        // 1440 px wide, leaving 240 px bars on each side, 0.125 of 1920.
        game.GameScreenSet = new Vector2(4, 3);
        Engine.RunFrame(Player.Step);
        Viewport(InGameCamera.Get.Camera, 0.125f, 0);
        Viewport(UI_Camera.Get.Camera, 0.125f, 0);
        Assert.Equal(new Vector2(480, 360), UI_Camera.Get.Canvas.GetComponent<CanvasScaler>().referenceResolution);
        // At 32:9 the full 1920 px width gives 540 px of height, leaving 270 px bars top and
        // bottom, 0.25 of 1080.
        UI_Camera.Get.SetScreenSize(32, 9);
        Viewport(UI_Camera.Get.Camera, 0, 0.25f);
    }

    // the viewport's bars: x on the left and right, y on the top and bottom
    static void Viewport(Camera camera, float x, float y)
    {
        Rect rect = camera.rect;
        // Rounding to four places absorbs float error. Centred bars x and y leave width 1 - 2x and
        // height 1 - 2y, for example 0.75 for x = 0.125.
        Assert.Equal(new[] { x, y, 1 - 2 * x, 1 - 2 * y }, new[] { rect.x, rect.y, rect.width, rect.height }.Select(f => (float)System.Math.Round(f, 4)));
    }
}
