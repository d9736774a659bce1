using System.Collections.Generic;
using System.IO;
using System.Linq;
using GameData;
using UnityEngine;
using UnityEngine.UI;
using WuLin;
using WuLin.GameFrameworks;
using WulinMod;
using Xunit;

public class RefreshQuestModTests
{
    static RefreshQuestModTests()
    {
        Directory.CreateDirectory("BepInEx/config");
        File.WriteAllText("BepInEx/config/com.cytevan.RefreshQuestMod.cfg", "[Settings]\nRefresh Key = F5\n");
        new RefreshQuestMod().Load();
    }

    private static List<int> Press(KeyCode key, int factionId = 4, bool showing = true)
    {
        UiSingletonPrefab<BountyHunterUI>.Instance = new BountyHunterUI { BountyHunterFactionID = factionId, factionData = new FactionData() };
        UiSingletonPrefab<BountyHunterUI>.Showing = showing;
        var manager = GTSingleton<BountyHunterManager>.Instance = new BountyHunterManager();
        Input.Pressed = key;
        Time.frameCount++;
        CanvasScaler.Handle();
        return manager.Tasks;
    }

    [Fact]
    public void LoadReadsTheKey()
    {
        Assert.Empty(Press(KeyCode.R));
        Assert.Single(Press(KeyCode.F5));
    }

    [Fact]
    public void BoardGetsATaskOnlyWhenShowingWithAFaction()
    {
        Assert.Equal(new[] { 4 }, Press(KeyCode.F5));
        // A second scaler, same frame.
        CanvasScaler.Handle();
        Assert.Equal(1, UiSingletonPrefab<BountyHunterUI>.Instance.Redraws);
        Assert.Empty(Press(KeyCode.F5, 0));
        Assert.Empty(Press(KeyCode.F5, 4, false));
    }

    [Fact]
    public void AuctionDrawsSixDistinctLotsWithData()
    {
        var items = GameConfig.Instance.ItemDataScriptObject;
        foreach (int id in new[] { 1, 2, 3, 4, 5, 6, 50 })
        {
            items[id] = new ItemData { Id = id };
        }
        var lots = AuctionManager.Instance.history.LastActivateItems;
        lots.Add(new GameItemInstance(items[50], 1, 1));
        // Ids 7 to 20 have no item data; most draws hit one of them.
        AuctionManager.Instance.Config.Items.AddRange(Enumerable.Range(1, 20).Append(1));
        var auction = UiSingletonPrefab<UIAuctionEntrance>.Instance = new UIAuctionEntrance();
        UiSingletonPrefab<UIAuctionEntrance>.Showing = true;
        Press(KeyCode.F5);
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, lots.Select(item => item.TempleteId).OrderBy(id => id));
        Assert.Equal(1, auction.Redraws);
    }

    [Fact]
    public void DebugLogAppendsOnlyWhenOn()
    {
        RefreshQuestMod.LogPath = Path.GetTempFileName();
        RefreshQuestMod.debug = true;
        Press(KeyCode.F5, 4, false);
        string[] lines = File.ReadAllLines(RefreshQuestMod.LogPath);
        RefreshQuestMod.debug = false;
        Press(KeyCode.F5, 4, false);
        Assert.Equal("keydown", lines[0]);
        Assert.Equal(lines, File.ReadAllLines(RefreshQuestMod.LogPath));
        File.Delete(RefreshQuestMod.LogPath);
    }
}
