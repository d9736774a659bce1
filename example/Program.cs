// Sets the stand-in game up, loads the plug-in and presses the key named on each line for a frame.
using System;
using System.Linq;
using GameData;
using UnityEngine;
using UnityEngine.UI;
using WuLin;
using WuLin.GameFrameworks;
using WulinMod;

var board = new BountyHunterUI { BountyHunterFactionID = 3, factionData = new FactionData() };
var manager = new BountyHunterManager();
var auction = new UIAuctionEntrance();
UiSingletonPrefab<BountyHunterUI>.Instance = board;
UiSingletonPrefab<BountyHunterUI>.Showing = true;
GTSingleton<BountyHunterManager>.Instance = manager;
UiSingletonPrefab<UIAuctionEntrance>.Instance = auction;
UiSingletonPrefab<UIAuctionEntrance>.Showing = true;
for (int id = 1; id <= 10; id++)
{
    AuctionManager.Instance.Config.Items.Add(id);
    GameConfig.Instance.ItemDataScriptObject[id] = id < 10 ? new ItemData { Id = id } : null;
}
new RefreshQuestMod().Load();
string line;
while ((line = Console.ReadLine()) != null)
{
    Time.frameCount++;
    Enum.TryParse(line.Trim(), true, out Input.Pressed);
    CanvasScaler.Handle();
    var lots = AuctionManager.Instance.history.LastActivateItems.Select(item => item.TempleteId);
    Console.WriteLine($"{line}: tasks {manager.Tasks.Count}, board redraws {board.Redraws}, lots {string.Join(" ", lots)}, auction redraws {auction.Redraws}");
}
