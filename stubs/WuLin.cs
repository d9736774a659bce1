// Stand-in for the game: its UI singletons, bounty board, auction and item data.
using System.Collections.Generic;
using GameData;

namespace WuLin.GameFrameworks
{
    public static class UiSingletonPrefab<T>
    {
        public static T Instance;
        public static bool Showing;

        public static bool IsShowing()
        {
            return Showing;
        }
    }

    public static class GTSingleton<T>
    {
        public static T Instance;
    }
}

namespace WuLin
{
    public class BountyHunterUI
    {
        public int BountyHunterFactionID;
        public FactionData factionData;
        public int Redraws;

        public void UpdateTaskUI()
        {
            Redraws++;
        }
    }

    public class BountyHunterManager
    {
        public List<int> Tasks = new();

        public void TryCreateTask(int factionId, FactionData data)
        {
            Tasks.Add(factionId);
        }
    }

    public class AuctionManager
    {
        public static AuctionManager Instance = new();
        public SingleIdAuctionHistory history = new();
        public AuctionConfig Config = new();
    }

    public class UIAuctionEntrance
    {
        public int Redraws;

        public void RefreshNormalItems()
        {
            Redraws++;
        }
    }

    public class SingleIdAuctionHistory
    {
        public Il2CppSystem.Collections.Generic.List<GameItemInstance> LastActivateItems = new();
    }

    public class GameItemInstance
    {
        public int TempleteId;

        public GameItemInstance(ItemData data, int count, int level)
        {
            TempleteId = data.Id;
        }
    }

    public class GameConfig
    {
        public static GameConfig Instance = new();
        public ItemDataScriptObject ItemDataScriptObject = new();
    }

    public class ItemDataScriptObject : Dictionary<int, ItemData>
    {
        public ItemData GetData(int id)
        {
            return TryGetValue(id, out ItemData data) ? data : null;
        }
    }
}

namespace GameData
{
    public class FactionData
    {
    }

    public class ItemData
    {
        public int Id;
    }

    public class AuctionConfig
    {
        public List<int> Items = new();
    }
}
