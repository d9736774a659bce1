using System;
using System.IO;
using BepInEx;
using BepInEx.Unity.IL2CPP;
using HarmonyLib;
using Il2CppInterop.Runtime.Injection;
using UnityEngine.UI;
using UnityEngine;
using WuLin;
using WuLin.GameFrameworks;
using BepInEx.Configuration;
using GameData;

namespace WulinMod
{
    [BepInPlugin("com.cytevan.RefreshQuestMod", "RefreshQuestMod", "1.0.0.0")]
    public class RefreshQuestMod : BasePlugin
    {
        public static bool debug = false;

        public static string LogPath = @"C:\Users\player\Desktop\harmony.log.txt";

        public static KeyCode HotKey = KeyCode.R;

        public static void log(string str)
        {
            if (!debug)
            {
                return;
            }
            // Opens and closes the file on every call, creating it if absent.
            using (StreamWriter streamWriter = File.AppendText(LogPath))
            {
                streamWriter.WriteLine(str);
            }
        }

        public void LoadHotKey()
        {
            HotKey = base.Config.Bind<KeyCode>(new ConfigDefinition("Settings", "Refresh Key"), HotKey, new ConfigDescription("The key to refresh quest")).Value;
            log(HotKey.ToString());
        }

        public override void Load()
        {
            // Loaded first so the key check uses the configured key.
            LoadHotKey();
            Harmony harmony = new Harmony("blablabla");
            log("Patch Start");
            harmony.PatchAll();
            log("PatchAll End");
            try
            {
                // ModMono must be registered before Create adds it as a component; a failure is
                // only logged and loading carries on.
                ClassInjector.RegisterTypeInIl2Cpp<ModMono>();
            }
            catch
            {
                log("FAILED to Register Il2Cpp Type!");
            }
            try
            {
                // Update runs as a postfix on every CanvasScaler.Handle call rather than as a
                // Unity message, which is why it is static.
                var handleMethod = AccessTools.Method(typeof(CanvasScaler), "Handle");

                var updateMethod = AccessTools.Method(typeof(ModMono), "Update");

                harmony.Patch(handleMethod, postfix: new HarmonyMethod(updateMethod));
            }
            catch
            {
                log("FAILED to Apply Hooks's!");
            }

            ModMono.Create("ModMono");
        }

        public static void RefreshQuest()
        {
            BountyHunterUI BHUI = UiSingletonPrefab<BountyHunterUI>.Instance;
            BountyHunterManager BHM = GTSingleton<BountyHunterManager>.Instance;
            if (UiSingletonPrefab<BountyHunterUI>.IsShowing() && BHUI != null && BHM != null) {
                int factionID = BHUI.BountyHunterFactionID;
                FactionData factionData = BHUI.factionData;
                // A faction id of 0 or missing faction data skips task creation.
                if (factionData != null && factionID != 0)
                {
                    BHM.TryCreateTask(factionID, factionData);
                    // Redrawn after the new tasks exist so the board shows them.
                    BHUI.UpdateTaskUI();
                }
            }
            else
            {
                log("UI is not showing or params have null value");
            }
        }

        public static void RefreshAuctionItem()
        {
            AuctionManager AM = WuLin.AuctionManager.Instance;
            UIAuctionEntrance AUI = UiSingletonPrefab<UIAuctionEntrance>.Instance;
            if (UiSingletonPrefab<UIAuctionEntrance>.IsShowing() && AM != null && AUI != null)
            {
                SingleIdAuctionHistory history = AM.history;
                AuctionConfig config = AM.Config;
                if (history != null && config != null)
                {
                    // The lots are rebuilt from an empty list, so none of the previous draw is
                    // kept.
                    history.LastActivateItems.Clear();
                    // Draws until there are six lots; an id already among the lots, or one with no
                    // item data, is skipped and drawn again.
                    while (history.LastActivateItems.Count < 6)
                    {
                        // The upper bound is exclusive, so the index stays within the pool.
                        int index = UnityEngine.Random.RandomRangeInt(0, config.Items.Count);
                        int ItemID = config.Items[index];
                        if (isUnique(ItemID, history.LastActivateItems))
                        {
                            ItemData data = WuLin.GameConfig.Instance.ItemDataScriptObject.GetData(ItemID);
                            if (data != null)
                            {
                                history.LastActivateItems.Add(new GameItemInstance(data, 1, 1));
                            }
                        }
                    }
                    AUI.RefreshNormalItems();
                }
                else
                {
                    log("AuctionManager.history or .Config has null value");
                }
            }
            else
            {
                log("UIAuctionEntrance is not showing or can't get AuctionManager or UIAuctionEntrance");
            }
        }

        public static bool isUnique(int ID, Il2CppSystem.Collections.Generic.List<GameItemInstance> items)
        {
            foreach (GameItemInstance item in items)
            {
                if(item.TempleteId == ID)
                {
                    return false;
                }
            }
            return true;
        }

    }

    public class ModMono : MonoBehaviour
    {
        public static bool finished = true;
        public static int lastFrame = -1;

        internal static GameObject Create(string name)
        {
            var go = new GameObject(name);
            // Keeps the host object alive across scene loads.
            GameObject.DontDestroyOnLoad(go);
            _ = new ModMono(go.AddComponent(Il2CppInterop.Runtime.Il2CppType.Of<ModMono>()).Pointer);
            return go;
        }
        public ModMono(IntPtr intPtr) : base(intPtr)
        {
        }
        [HarmonyPostfix]
        public static void Update()
        {
            // finished blocks a second refresh from starting while one is still running.
            if (Input.GetKeyDown(RefreshQuestMod.HotKey) && finished && Time.frameCount != lastFrame) {
                finished = false;
                lastFrame = Time.frameCount;
                RefreshQuestMod.log("keydown");
                RefreshQuestMod.RefreshQuest();
                // Both refreshes run on each press; each returns early unless its own window is
                // showing.
                RefreshQuestMod.RefreshAuctionItem();
                finished = true;
            }
        }
    }

}
