/*
 * Lets a developer drive the game from the debug console: Register stores the injection binder in
 * a static field, and every command uses that binder to resolve signals and models. Most commands
 * build a RequestCheatNetwork from a cheat name and string parameters and dispatch it through
 * SendServerMessageSignal with an IgnoreLock lock condition. SendCheat does this for many of them
 * and fills a -2 area or hero id from the active area and its selected hero. Other commands open
 * dialogs, fire Facebook-related signals, or read player values to work out an amount before
 * sending. A few write or delete a zero-filled file on device storage. Register must run before
 * any command is invoked.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

using com.elroria.warlands.deviceInfo;
using com.elroria.warlands.fileLoading.signal;
using com.elroria.warlands.facebook;
using com.elroria.warlands.facebook.account;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.npcs;
using com.elroria.warlands.gameplay.outposts;
using com.elroria.warlands.gameplay.reputation.utils.provider;
using com.elroria.warlands.gameplay.research;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.locale.model;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.commons.view.dialog.vos;
using com.elroria.warlands.tracking.model;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.helpers;

using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Cheats;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Player;
using Gen.Com.Elroria.Warlands.Base.Protocol.Request.Research;
using Gen.Com.Elroria.Warlands.Worldmap.Util;

using Elroria.Core.Localization;

using Opencoding.CommandHandlerSystem;
using Opencoding.Console;

using strange.extensions.injector.api;
using strange.framework.api;

using UnityEngine;
using Debug = UnityEngine.Debug;

using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;
using DataEntityTypeType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DataEntityTypeType;
using DataWorldMapObjectTypeType = Gen.Com.Elroria.Warlands.Xml.Object.DataWorldMapObjectTypeNetwork.DataWorldMapObjectTypeType;

namespace com.elroria.warlands.commons.console
{
    /// <summary>
    /// Holds only static members, so commands are registered by type and no instance is needed for
    /// them to run.
    /// </summary>
    public class CheatsConsoleCommands
    {
        /// <summary>
        /// Computed once when the type initializes, from a fixed Android storage root plus the
        /// application's company and product names. CreateFile and RemoveTrashFile both use this
        /// path, so they always act on the same single file.
        /// </summary>
        private static readonly string trashFilePath = Path.Combine(Path.Combine(Path.Combine("/mnt/sdcard/Android/data", UnityEngine.Application.companyName), UnityEngine.Application.productName),
            "trashFile.txt");

        /// <summary>
        /// Assigned only in Register. Every command resolves its signals and models through this
        /// binder, so calling any command before Register fails with a null reference.
        /// </summary>
        private static IInjectionBinder injector;
        /// <summary>
        /// CurrentArea and MyPlayerID are tokens that Custom recognises. Only a parameter that
        /// exactly equals one of them, case-sensitive and as a whole token, is replaced; "ca" or
        /// "CA1" is sent unchanged.
        /// </summary>
        private const string CurrentArea = "CA";
        private const string MyPlayerID = "ME";
        private static Dictionary<string, int> nk;

        /// <summary>
        /// Empty constructor; all state and commands are static.
        /// </summary>
        public CheatsConsoleCommands()
        {
        }

        /// <summary>
        /// Stores the binder first and only then registers the handlers, so no command can be
        /// reached while the binder is still unset.
        /// </summary>
        public static void Register(IInjectionBinder injectionBinderInstance)
        {
            injector = injectionBinderInstance;
            // The type itself is passed so that its attributed static methods can be registered as
            // console commands.
            CommandHandlers.RegisterCommandHandlers(typeof (CheatsConsoleCommands));
        }

        [CommandHandler(Description = "Clears the console output")]
        public static void Clear()
        {
            DebugConsole.Instance.Clear();
        }

        [CheatCategory(CheatCategory.Quests)]
        [CommandHandler(Description = "Gives this quest to the player, regardless the preconditions")]
        public static void NewQuest(string questID)
        {
            // Sends the quest id unchanged as the only parameter. The request has no area or hero
            // context, because it bypasses SendCheat and its -2 substitution.
            injector.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.Cheat, new RequestCheatNetwork
            {
                CheatName = "newQuest",
                Params = new List<string> {questID}
            }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        [CheatCategory(CheatCategory.Quests)]
        [CommandHandler(Description = "Sets the quest to complete, regardless the real progress of the player")]
        public static void CompleteQuest(string questID)
        {
            // Same request shape as NewQuest. The quest id is passed through as a string without
            // any local validation.
            injector.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.Cheat, new RequestCheatNetwork
            {
                CheatName = "completeQuest",
                Params = new List<string> {questID}
            }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        [CheatCategory(CheatCategory.Quests)]
        [CommandHandler(Description = "Removes this quest completely from the player (active and finished quests)")]
        public static void DeleteQuest(string questID)
        {
            // Same request shape as NewQuest, with the cheat name "deleteQuest".
            injector.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.Cheat, new RequestCheatNetwork
            {
                CheatName = "deleteQuest",
                Params = new List<string> {questID}
            }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        [CheatCategory(CheatCategory.Quests)]
        [CommandHandler(Description = "Refreshes time missions")]
        public static void RefreshTimeMissions()
        {
            // Goes through SendCheat with no parameters, so an empty list is sent and the area and
            // hero context come from the active area when one exists.
            SendCheat("ResetTimeMissions");
        }

        [CheatCategory(CheatCategory.Quests)]
        [CommandHandler(Description = "Groupname(DAILY,ALLIANCE,VIP) and duration in seconds")]
        public static void SetMissionTimeLeft(string groupName, int durationLeft)
        {
            // The duration becomes a decimal string. For example, ("DAILY", 3600) sends the
            // parameters ["DAILY", "3600"] with the default area and hero context from SendCheat.
            SendCheat("SetMissionTimeLeft", new List<string> {groupName, durationLeft.ToString()});
        }

        [CheatCategory(CheatCategory.Player)]
        [CommandHandler(Description = "Adds xp to the logged in player")]
        public static void AddXP(string amount)
        {
            // The amount string is forwarded unparsed. XPToNextLevel and Startup build their
            // amounts as strings and call this.
            injector.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.Cheat, new RequestCheatNetwork
            {
                CheatName = "addXP",
                Params = new List<string> {amount}
            }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        [CheatCategory(CheatCategory.ResourcesAndCurrency)]
        [CommandHandler(Description = "Sets the amount of gems to the logged in player")]
        public static void SetHC(string amount)
        {
            // Sends an absolute value, not a delta. AddMioHC reads the current amount, adds a
            // million and passes the total here.
            injector.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.Cheat, new RequestCheatNetwork
            {
                CheatName = "setHC",
                Params = new List<string> {amount}
            }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        [CheatCategory(CheatCategory.Player)]
        [CommandHandler(Description = "Forces the server to refresh leaderboards")]
        public static void UpdateTopRanks()
        {
            // Sends no parameters and no area or hero context.
            injector.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.Cheat, new RequestCheatNetwork
            {
                CheatName = "updateTopRanks"
            }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        [CheatCategory(CheatCategory.EventsAndOffers)]
        [CommandHandler(Description = "Gives points event points to the player")]
        public static void PointsEventAdd(string amount)
        {
            // Forwards the amount string unchanged under the server cheat name
            // "triggerPointsEventTask".
            injector.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.Cheat, new RequestCheatNetwork
            {
                CheatName = "triggerPointsEventTask",
                Params = new List<string> {amount}
            }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        [CheatCategory(CheatCategory.EventsAndOffers)]
        [CommandHandler(Description = "Gives alliance points event points to the player")]
        public static void TriggerAlliancePointsEventTask(string amount)
        {
            // Same shape as PointsEventAdd, with the alliance variant of the cheat name.
            injector.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.Cheat, new RequestCheatNetwork
            {
                CheatName = "triggerAlliancePointsEventTask",
                Params = new List<string> {amount}
            }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        [CheatCategory(CheatCategory.ResourcesAndCurrency)]
        [CommandHandler(Description = "Sets the amount of coins to the logged in player")]
        public static void SetSC(string amount)
        {
            // Absolute soft-currency value. AddMioSC computes a new total and passes it here.
            injector.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.Cheat, new RequestCheatNetwork
            {
                CheatName = "setSC",
                Params = new List<string> {amount}
            }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        [CheatCategory(CheatCategory.ResourcesAndCurrency)]
        [CommandHandler(Description = "Set wood/stone/food of the current area to the given value, ignoring soft limits")]
        public static void SetAll(string amount)
        {
            // ContextAreaId is read directly from OwnActiveArea with no null check, so this
            // requires an active own area. Startup, FillAll and SetAllLow inherit that
            // requirement.
            injector.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.Cheat, new RequestCheatNetwork
            {
                CheatName = "setAll",
                Params = new List<string> {amount},
                ContextAreaId = injector.GetInstance<IGameEntityModelReader>().OwnActiveArea.GameEntityToken.EntityId
            }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        [CheatCategory(CheatCategory.FearAndHonor)]
        [CommandHandler(Description = "Adds honor value")]
        public static void AddHonor(string amount)
        {
            // Takes a string so that IncreaseHonorRank and DecreaseHonorRank can pass a computed
            // signed difference, such as "-205", converted with ToString.
            injector.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.Cheat, new RequestCheatNetwork
            {
                CheatName = "addhonor",
                Params = new List<string> {amount}
            }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        [CheatCategory(CheatCategory.HeroesAndSoldiers)]
        [CommandHandler(Description = "Adds soldiers to a hero (indexed, starting with 1 for the first) or area (1, 2 or 3). NOTE: One of both heroId OR areaId must be -1! -2 is also possible for area or hero to use the current one.")]
        public static void Troops(string idOrType, int amount, int heroIndex = -1, int areaIndex = -1)
        {
            // Converts a positive 1-based hero index into that hero's id. With three heroes,
            // heroIndex 2 becomes heroes[1].Identifier.Id.
            var hrm = injector.GetInstance<IHeroModelReader>();
            var heroes = hrm.AllOwnHeroes;
            // Values of 0 or less, and positive values above the hero count, are not converted.
            // They are passed on unchanged, so -1 and -2 reach TroopsInternal as given.
            if (heroIndex > 0 && heroIndex <= heroes.Count)
            {
                heroIndex = heroes[heroIndex - 1].Identifier.Id;
            }

            var gemr = injector.GetInstance<IGameEntityModelReader>();
            var player = gemr.OwnPlayer;
            var areaIds = player.AreaIds;
            // Same conversion for areas: areaIndex 1 becomes the first entry of the player's
            // AreaIds list. Other values pass through as they are.
            if (areaIndex > 0 && areaIndex <= areaIds.Count)
            {
                areaIndex = areaIds[areaIndex - 1];
            }

            TroopsInternal(idOrType, amount, heroIndex, areaIndex);
        }

        /// <summary>
        /// The defaults of -1 mean no context. Only a -2 is later replaced by SendCheat with the
        /// active area or selected hero.
        /// </summary>
        private static void TroopsInternal(string idOrType, int amount, int heroId = -1, int areaId = -1)
        {
            // Note the argument order: SendCheat takes the area id before the hero id. The
            // parameters are [idOrType, amount].
            SendCheat("troops", new List<string> {idOrType, amount.ToString()}, areaId, heroId);
        }

        [CheatCategory(CheatCategory.HeroesAndSoldiers)]
        [CommandHandler(Description = "Adds xp to the current area or current hero.")]
        public static void AddXpToHero(string amount, int heroId, int areaId)
        {
            // Both ids are sent exactly as given. This bypasses SendCheat, so -2 is not replaced
            // by the current area or hero here.
            injector.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.Cheat, new RequestCheatNetwork
            {
                ContextHeroId = heroId,
                ContextAreaId = areaId,
                CheatName = "ADDHXP",
                Params = new List<string> {amount}
            }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        [CheatCategory (CheatCategory.HeroesAndSoldiers)]
        [CommandHandler(Description = "Adds xp to the selected hero.")]
        public static void AddXpToSelectedHero(string amount)
        {
            SendServerMessageSignal sender = injector.GetInstance<SendServerMessageSignal>();
            DataMobileCommandType cheatType = DataMobileCommandType.Cheat;
            var cheat = new RequestCheatNetwork();
            // There is no null check on the active area or the selected hero, unlike in SendCheat.
            // The command needs both to exist or it throws before anything is sent.
            cheat.ContextHeroId = injector.GetInstance<IGameEntityModelReader>().OwnActiveArea.SelectedHero().GameEntityToken.EntityId;
            // Sets -1 so the request carries no area context, only the hero.
            cheat.ContextAreaId = -1;
            cheat.CheatName = "ADDHXP";
            cheat.Params = new List<string> {amount};

            sender.Dispatch(cheatType, cheat, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        [CheatCategory(CheatCategory.AreaAndBuildings)]
        [CommandHandler(Description = "Places a building on local client position ignoring all restrictions, ex: 102200090 40 40 false")]
        public static void Building(int propertyIdOfBuilding, int x, int y, bool isDamaged)
        {
            // bool.ToString yields "True" or "False", so isDamaged false is sent as "False". The
            // area comes straight from OwnActiveArea and must exist.
            injector.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.Cheat, new RequestCheatNetwork
            {
                CheatName = "placeBuilding",
                Params = new List<string> {propertyIdOfBuilding.ToString(), x.ToString(), y.ToString(), isDamaged.ToString()},
                ContextAreaId = injector.GetInstance<IGameEntityModelReader>().OwnActiveArea.GameEntityToken.EntityId
            }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        [CommandHandler(Description = "Sends the plain cheat commands. You can use placeHolders --> CA (current area), ME (my player id)")]
        public static void Custom(string cheat)
        {
            // Splits on single spaces only. Two spaces in a row produce an empty token, which is
            // sent as an empty parameter. The first token is the cheat name.
            string[] splitted = cheat.Split(' ');
            // The hero context always comes from the selected hero, so Custom needs an active area
            // with a selected hero even when the cheat ignores it.
            int heroId = GetSelectedHeroEntityId();
            // The area context is always -1. The CA placeholder only fills the parameter list and
            // not ContextAreaId.
            int areaId = -1;
            string name = splitted[0];
            // Capacity is the token count minus the name. An empty input splits into one empty
            // token, giving capacity 0 and an empty cheat name.
            List<string> cheatParams = new List<string>(splitted.Length-1);

            for (int i = 1; i < splitted.Length; i++)
            {
                // Example: "setAll 500 CA" gives the name "setAll" and the parameters ["500",
                // active area id as a string]. "ME" is replaced with the own player's entity id.
                switch (splitted[i])
                {
                    case CurrentArea:
                        cheatParams.Add(injector.GetInstance<IGameEntityModelReader>().OwnActiveArea.GameEntityToken.EntityId.ToString());
                        break;

                    case MyPlayerID:
                        // Resolves the concrete GameEntityModel here, while the CA branch uses the
                        // IGameEntityModelReader binding.
                        cheatParams.Add(injector.GetInstance<GameEntityModel>().OwnPlayer.GameEntityToken.EntityId.ToString());
                        break;

                    default:
                        cheatParams.Add(splitted[i]);
                        break;
                }
            }

            var cheatRequest = new RequestCheatNetwork()
            {
                CheatName = name,
                Params = cheatParams,
                ContextAreaId = areaId,
                ContextHeroId = heroId,
            };

            injector.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.Cheat, cheatRequest,
                new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        [CheatCategory(CheatCategory.ResourcesAndCurrency, CheatCategory.Player)]
        [CommandHandler(Description = "Cheats the startup, 10000 xp, 10000 hc, storage building, set all other to 2000, shortcut: su")]
        public static void Startup()
        {
            // Dispatches three independent requests in this order. Each one is sent on its own,
            // and SetAll needs an active area.
            AddXP("10000");
            SetAll("5000");
            SetHC("10000");
        }

        [CommandHandler(Description = "Shortcut for startup")]
        public static void SU()
        {
            Startup();
        }

        [CheatCategory(CheatCategory.HeroesAndSoldiers)]
        [CommandHandler(Description = "Adds hero xp packages to your inventory. size: 500, 1000, 2000, 5000, 10000, 20000, 25000, 50000 ")]
        public static void AddHeroXPPackages(int size, int amount)
        {
            // Maps the requested package size to an inventory package xml id. Any size not listed
            // falls to the default id, and so does 500.
            int xmlId;
            switch (size)
            {
                case 1000:
                    xmlId = 129100001;
                    break;
                case 2000:
                    xmlId = 129100004;
                    break;
                case 5000:
                    xmlId = 129100002;
                    break;
                case 10000:
                    xmlId = 129100003;
                    break;
                case 20000:
                    xmlId = 129100007;
                    break;
                case 25000:
                    xmlId = 129100005;
                    break;
                case 50000:
                    xmlId = 129100006;
                    break;
                default:
                    xmlId = 129100000;
                    break;
            }

            // Example: size 2000, amount 3 sends addGSP with the id chosen for 2000 and "3", via
            // AddGSP and SendCheat.
            AddGSP(xmlId, amount);
        }

        [CheatCategory(CheatCategory.HeroesAndSoldiers)]
        [CommandHandler(Description = "Cheat to add 10 soldiers to the selected hero")]
        public static void AddTroopsToHero()
        {
            // Adds to the selected hero. The area id stays at TroopsInternal's default of -1, so
            // no area context is sent.
            TroopsInternal("104100010", 10, GetSelectedHeroEntityId());
        }

        [CheatCategory(CheatCategory.HeroesAndSoldiers, CheatCategory.BattlesAndMilitary)]
        [CommandHandler(Description = "Cheat to fill up the selected hero with a lot of troops (100000)")]
        public static void FullTroopsToHero()
        {
            // Same unit id and target as AddTroopsToHero, only with an amount of 100000.
            TroopsInternal("104100010", 100000, GetSelectedHeroEntityId());
        }

        [CheatCategory(CheatCategory.HeroesAndSoldiers, CheatCategory.BattlesAndMilitary)]
        public static void AddTroopsToHero(int heroId, int amount)
        {
            // This overload takes an explicit hero id, which is sent as given with area context
            // -1.
            TroopsInternal("104100010", amount, heroId);
        }

        [CheatCategory(CheatCategory.HeroesAndSoldiers, CheatCategory.BattlesAndMilitary)]
        [CommandHandler(Description = "Kills all units from currently selecte hero")]
        public static void KillAll()
        {
            // Throws if there is no active area or no selected hero, because
            // GetSelectedHeroEntityId does not check for null.
            int heroId = GetSelectedHeroEntityId();

            injector.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.Cheat, new RequestCheatNetwork
            {
                ContextHeroId = heroId,
                ContextAreaId = -1,
                CheatName = "killAll",
                Params = new List<string> {}
            }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        [CommandHandler(Description = "Crashes the Game")]
        public static void Crash()
        {
            Elroria.Core.Localization.Localize.Dispose();
            Elroria.Core.Localization.Localize.Duration(123456, LocalizeDurationOptions.Short);
        }

        [CheatCategory(CheatCategory.AreaAndBuildings)]
        [CommandHandler(Description = "Cheat to set your buildings on fire")]
        public static void SetAllOnFire()
        {
            // Works from the locally known area state. Buildings already marked as damaged in the
            // client model are skipped.
            AreaEntity areaEntity = injector.GetInstance<GameEntityModel>().OwnActiveArea;
            // The ConstructionType.None list is filtered below, one building at a time.
            List<BuildingVO> allBuildings = areaEntity.GetConstructions(ConstructionType.None);
            int areaId = areaEntity.GameEntityToken.EntityId;

            foreach (BuildingVO building in allBuildings)
            {
                // Only undamaged buildings whose xml node is marked burnable qualify. Each one
                // gets its own request.
                if (building.IsDamaged == false && building.XmlNode.Burnable)
                {
                    RequestCheatNetwork cheat = new RequestCheatNetwork
                    {
                        ContextAreaId = areaId,
                        CheatName = "damageBuilding",
                        Params = new List<string> {building.ID.ToString()}
                    };
                    // One dispatch per qualifying building. An area with five such buildings sends
                    // five separate damageBuilding requests carrying the same area context.
                    injector.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.Cheat, cheat, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
                }
            }
        }

        [CommandHandler(Description = "Writes a trash file with a specific size in bytes")]
        public static void CreateTrashFile(int sizeInBytes)
        {
            // The size is taken as bytes directly.
            CreateFile(sizeInBytes);
        }

        [CommandHandler(Description = "Writes a trash file with a specific size in kb")]
        public static void CreateTrashFileKb(int sizeInKb)
        {
            // Example: 4 KB gives 4 * 1024 = 4096 bytes.
            CreateFile(sizeInKb*1024);
        }

        [CommandHandler(Description = "Writes a trash file with a specific size in mb")]
        public static void CreateTrashFileMb(int sizeInMb)
        {
            // Example: 5 MB gives 5 * 1024 * 1024 = 5,242,880 bytes. The multiplication is done in
            // int arithmetic.
            CreateFile(sizeInMb*1024*1024);
        }

        [CommandHandler(Description = "Debug.logs current cache usage info")]
        public static void CheckAssetBundleCache()
        {
            // Reads Unity's Caching properties and writes two log lines, free space and occupied
            // space, each against the same maximum.
            Debug.Log("Free Cache Space " + Caching.spaceFree + " out of " + Caching.maximumAvailableDiskSpace);
            Debug.Log("Occupied Cache Space " + Caching.spaceOccupied + " out of " + Caching.maximumAvailableDiskSpace);
        }

        [CommandHandler(Description = "Cleans all asset bundles from cache")]
        public static void UnloadAssetBundle(string assetBundleName, bool destroyAssets)
        {
            // Forwards the bundle name and the destroyAssets flag unchanged to whatever handles
            // AssetBundleUnloadSignal.
            injector.GetInstance<AssetBundleUnloadSignal>().Dispatch(assetBundleName, destroyAssets);
        }

        [CommandHandler(Description = "Removes the trash file")]
        public static void RemoveTrashFile()
        {
            // Returns early with a warning when no file exists at the shared path, so File.Delete
            // is only attempted on an existing file.
            if (File.Exists(trashFilePath) == false)
            {
                Debug.LogWarning("there is no trash file to remove");
                return;
            }

            try
            {
                // Any exception from the delete is logged and ends the command, so the existence
                // check below runs only after a delete that did not throw.
                File.Delete(trashFilePath);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return;
            }
            // Checks the file system again instead of assuming the delete worked, so the log
            // reflects whether the file is really gone.
            if (File.Exists(trashFilePath) == false)
            {
                Debug.Log("file removed");
            }
            else
            {
                Debug.LogWarning("failed to remove file");
            }
        }

        [CommandHandler(Description = "Opens a dialog with version information")]
        public static void ShowVersion()
        {
            string buildNumber = "1.27.4";

            // Collects one line per source (client, balancing data, localization and asset
            // variation) into a single text for the dialog body.
            StringBuilder versionInfo = new StringBuilder();
            versionInfo.AppendLine("Client-Version: " + buildNumber);

            BalancingXmlModel balancingXml = injector.GetInstance<BalancingXmlModel>();
            // Balancing version and date come from BalancingXmlModel and are joined as "version -
            // date".
            versionInfo.AppendLine("Balancing XML: " + balancingXml.Version + " - " + balancingXml.Date);

            string lang = injector.GetInstance<ILocaleModel>().CurrentLanguageCode;
            // Shows the current language code together with the version and deploy time of the
            // loaded localization data.
            versionInfo.AppendLine("Loca XML (" + lang + "): " + Localize.LoadedLanguageVersion + " - " + Localize.LoadedLanguageDeployTime);
            
            DeviceInfoModel deviceInfo = injector.GetInstance<DeviceInfoModel>();

            string assetVariationText;
            // The texture variation index is stored as an int and compared against the
            // AssetVariation values cast to int. Any other index falls to the default text.
            switch (deviceInfo.TextureSizeVariationIndex)
            {
                case (int)AssetVariation.SD:
                    assetVariationText = "SD";
                    break;
                case (int)AssetVariation.HD:
                    assetVariationText = "HD";
                    break;
                default:
                    assetVariationText = "Unknown expand; console command";
                    break;
            }

            versionInfo.AppendLine("Asset variation: " + assetVariationText);

            // Builds a confirmation dialog with a single "Close" button. Its callback is null, so
            // closing it triggers nothing else.
            OpenDialogVO dialog = new OpenDialogVO(new ScreenIdentifier("ConfirmationDialog", "Version"),
                new ConfirmationDialogVO("Version Overview", versionInfo.ToString(),
                    new List<ConfirmationDialogButtonVO> {new ConfirmationDialogButtonVO("Close", null, true)}));
            // ForceForeground is the same priority every dialog-opening command here uses.
            injector.GetInstance<OpenDialogSignal>().Dispatch(dialog, DialogPriority.ForceForeground);
        }

        [CommandHandler(Description = "Toggles pipes for loca on/off, the change will be only affect new opened dialogs/panels. Maybe switch between world map and location needed")]
        public static void TogglePipes()
        {
            // Flips a static flag on Localize and logs the new state.
            Localize.DebugModeActive = !Localize.DebugModeActive;
            Debug.Log("Localized Debug set to: " + (Localize.DebugModeActive ? "on" : "off"));
        }

        [CommandHandler(Description = "Opens a dialog to change language")]
        public static void ChangeLanguage()
        {
            // Opens the dialog with no properties object, then hides the console so the dialog is
            // not left behind it.
            injector.GetInstance<OpenDialogSignal>().Dispatch(new OpenDialogVO(new ScreenIdentifier("LocalizationTestDialog", "Default"), null), DialogPriority.ForceForeground);
            DebugConsole.IsVisible = false;
        }

        [CommandHandler(Description = "Opens the cheat dialog")]
        public static void C()
        {
            // Same pattern as ChangeLanguage: queue the dialog, then hide the console.
            injector.GetInstance<OpenDialogSignal>().Dispatch(new OpenDialogVO(new ScreenIdentifier("CheatDialog", "Default"), null), DialogPriority.ForceForeground);
            DebugConsole.IsVisible = false;
        }

        #region helper methods

        private static void CreateFile(int size)
        {
            // The whole file is allocated in memory first as a zero-filled byte array of the
            // requested size, so a large size needs that much managed memory.
            var bytes = new byte[size];
            try
            {
                // WriteAllBytes replaces any existing file at the path. Failures such as a missing
                // directory or no write permission are caught and logged, and the success message
                // is skipped.
                File.WriteAllBytes(trashFilePath, bytes);
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                return;
            }
            Debug.Log("file created @ " + trashFilePath);
        }

        #endregion

        [CommandHandler(Description = "Sets the name of the player")]
        [CheatCategory(CheatCategory.Player)]
        public static void SetPlayerName(string playerName)
        {
            // Uses the regular PlayerNameChange command type with a name-change request, not a
            // named cheat.
            injector.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.PlayerNameChange, new RequestPlayerNameChangeNetwork
            {
                NewName = playerName
            }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        [CommandHandler(Description = "Opens the Player Name Dialog")]
        [CheatCategory(CheatCategory.Player)]
        public static void PlayerNameDialog()
        {
            injector.GetInstance<OpenDialogSignal>().Dispatch(new OpenDialogVO(new ScreenIdentifier("PlayerNameDialog", "Default"), null), DialogPriority.ForceForeground);
        }

        [CommandHandler(Description = "Sets the name of the player")]
        [CheatCategory(CheatCategory.Player)]
        public static void ChangeFaction()
        {
            // Unlike the other dialog commands, this passes properties that ask for a full-screen
            // dialog with a navigation bar.
            injector.GetInstance<OpenDialogSignal>().Dispatch(new OpenDialogVO(
                new ScreenIdentifier("FactionSelectionDialog", "Default"),
                new BasicDialogScreenPropertiesVO {DialogType = DialogType.FullScreenNavBar}), DialogPriority.ForceForeground);
        }

        [CheatCategory(CheatCategory.HeroesAndSoldiers)]
        static int GetSelectedHeroEntityId()
        {
            var gem = injector.GetInstance<IGameEntityModelReader>();
            int heroId = gem.OwnActiveArea.SelectedHero().GameEntityToken.EntityId;
            return heroId;
        }

        [CheatCategory(CheatCategory.FearAndHonor)]
        [CommandHandler(Description = "Triggers honor decay process on server.")]
        public static void DecayHonor()
        {
            // No parameters and no area or hero context are sent.
            injector.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.Cheat, new RequestCheatNetwork
            {
                CheatName = "decayHonor"
            }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        [CommandHandler(Description = "Triggers a payment")]
        [CheatCategory(CheatCategory.ShopAndPayments)]
        public static void TriggerPayment(string amount)
        {
            // The amount string is sent unparsed under "triggerPayment".
            injector.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.Cheat, new RequestCheatNetwork
            {
                CheatName = "triggerPayment",
                Params = new List<string> {amount}
            }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        [CommandHandler(Description = "Triggers a new PrivatePrimeTime")]
        [CheatCategory(CheatCategory.EventsAndOffers)]
        public static void PPTStart(string durationInSeconds, string bonus)
        {
            // Both arguments are forwarded as strings in the order duration, then bonus.
            injector.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.Cheat, new RequestCheatNetwork
            {
                CheatName = "triggerPPT",
                Params = new List<string> {durationInSeconds, bonus}
            }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        [CommandHandler(Description = "Stops the PrivatePrimeTime")]
        [CheatCategory(CheatCategory.EventsAndOffers)]
        public static void PPTStop()
        {
            // Sends only the cheat name, with no parameters.
            injector.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.Cheat, new RequestCheatNetwork
            {
                CheatName = "stopPPT"
            }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        [CommandHandler(Description = "Adds VIP points and time")]
        [CheatCategory(CheatCategory.Player)]
        public static void AddVip(int points, int time)
        {
            // Sends the parameters [points, time]. Area and hero context default through
            // SendCheat.
            SendCheat(" ADDVIP", new List<string>{points.ToString(), time.ToString()});
        }

        [CommandHandler(Description = "Adds VIP time")]
        [CheatCategory(CheatCategory.Player)]
        public static void AddVipT( int time = 3*60)
        {
            // Defaults to 3*60 = 180. Points are sent as "0", so only the time part changes.
            SendCheat(" ADDVIP", new List<string>{"0", time.ToString()});
        }

        [CommandHandler(Description = "Removes VIP time")]
        [CheatCategory(CheatCategory.Player)]
        public static void RmVipT()
        {
            // Sends int.MinValue, "-2147483648", as the time with zero points, using the same
            // cheat as AddVip.
            SendCheat(" ADDVIP", new List<string>{"0", int.MinValue.ToString()});
        }

        [CommandHandler(Description = "Returns string into the console")]
        [CheatCategory(CheatCategory.Uncategorized)]
        public static void Echo(string message)
        {
        }

        [CommandHandler(Description = "Test request a list from Research Model")]
        [CheatCategory(CheatCategory.Uncategorized)]
        public static void RequestResearchGraph(string graphName)
        {
            var researchModel = injector.GetInstance<ResearchModel>();
            // Calls the research model directly on the client; no server request is sent.
            researchModel.GetListForGraph(graphName);
        }

        [CommandHandler(Description = "Test request a list from Research Model")]
        [CheatCategory(CheatCategory.Uncategorized)]
        public static void RequestResearchVOByLevelId(int researchLevelID)
        {
            var researchModel = injector.GetInstance<ResearchModel>();
            // Local call into ResearchModel with the level xml id, as in RequestResearchGraph.
            researchModel.GetResearchByLevelXMLId(researchLevelID);
        }

        [CommandHandler(Description = "Find an outpost on the world map")]
        [CheatCategory(CheatCategory.Uncategorized)]
        public static void FindOutpost(int number)
        {
            // number is zero-based among outposts whose entity type and world-map type both match.
            // 0 jumps to the first one.
            FindWorldmapObject<OutpostModel, OutpostVO>(number, DataEntityTypeType.OUTPOST, DataWorldMapObjectTypeType.OUTPOST);
        }

        [CommandHandler(Description = "Sets the ouposts duration time")]
        [CheatCategory(CheatCategory.Outpost)]
        public static void SOPD(int outpostID, int time)
        {
            // Short alias that forwards unchanged to SetOutpostDuration.
            SetOutpostDuration(outpostID, time);
        }

        [CommandHandler(Description = "Sets the ouposts duration time")]
        [CheatCategory(CheatCategory.Outpost)]
        public static void SetOutpostDuration(int outpostID, int time)
        {
            // Parameters are [outpostID, time], both as decimal strings.
            SendCheat("SETOUTPOSTDURATION", new List<string> {outpostID.ToString(), time.ToString()});
        }

        [CommandHandler(Description = "Find a dragon on the world map")]
        [CheatCategory(CheatCategory.Uncategorized)]
        public static void FindDragon(int number)
        {
            // Dragons are matched as boss monsters whose world-map object type is DRAGON. The same
            // zero-based numbering applies as in FindOutpost.
            FindWorldmapObject<BossMonsterModel, NpcVO>(number, DataEntityTypeType.BOSS_MONSTER, DataWorldMapObjectTypeType.DRAGON);
        }

        static void FindWorldmapObject<M, O>(int number, DataEntityTypeType entityType, DataWorldMapObjectTypeType woType)
                where M : AWorldmapModel<O>
                where O : AWorldmapObject
        {
            // The world-map model is resolved by its generic type, so the caller's choice of M
            // decides which object list is searched.
            M model = injector.GetInstance<M>();
            GameEntityModel gem = injector.GetInstance<GameEntityModel>();
            GoToWorldmapPositionSignal gotoSignal = injector.GetInstance<GoToWorldmapPositionSignal>();
            // Only objects of the player's current kingdom are considered.
            List<O> worldObjects = model.GetWorldObjects(gem.CurrentKingdomType);

            int currentNumber = 0;
            int objectsCount = worldObjects.Count;
            for (int i = 0; i < objectsCount; i++)
            {
                O worldObject = worldObjects[i];
                // Both the entity type and the world-map object type must match. Only matching
                // objects advance the counter.
                if (worldObject.Identifier.ObjectType == entityType && worldObject.WorldMapObjectType == woType)
                {
                    // Example: with matches at list positions 1, 4 and 7 and number 2, the counter
                    // reads 0, then 1, then 2 at position 7, and that object's position is used.
                    if (currentNumber == number)
                    {
                        // Moves the view to the object's position in its own kingdom and stops. If
                        // number is negative or not below the match count, the loop ends without
                        // moving and without logging.
                        gotoSignal.Dispatch(worldObject.Position, worldObject.KingdomType);
                        return;
                    }

                    currentNumber++;
                }
            }
        }

        [CommandHandler(Description = "Start VIP decay")]
        [CheatCategory(CheatCategory.Player)]
        public static void VipDecay()
        {
            // Sends no parameters. The area and hero context come from SendCheat.
            SendCheat("DecayVIP");
        }


        [CommandHandler(Description = "Find a treasure")]
        [CheatCategory(CheatCategory.Uncategorized)]
        public static void FindTreasure()
        {
            SendCheat("FINDTREASURE");
        }

        [CommandHandler(Description = "Generate Invite Code")]
        [CheatCategory(CheatCategory.Facebook)]
        public static void FBInviteCode()
        {
            // Only fires the invite-code request signal; any result is handled by whatever listens
            // to it.
            injector.GetInstance<GenerateInviteCodeRequestSignal>().Dispatch();
        }

        [CommandHandler(Description = "Tries to refresh the data manually (picture, name etc)")]
        [CheatCategory(CheatCategory.Facebook)]
        public static void FBRefreshData()
        {
            // Re-dispatches the logged-in signal, so everything bound to it runs again as it does
            // after a real login.
            injector.GetInstance<FacebookLoggedInSignal>().Dispatch();
        }

        [CommandHandler(Description = "Logs out of facebook")]
        [CheatCategory(CheatCategory.Facebook)]
        public static void FBLogout()
        {
            FacebookWrapper wrapper = injector.GetInstance<FacebookWrapper>();
            // Calls the wrapper's logout directly; no server request is sent from here.
            wrapper.Logout();
        }

        [CommandHandler(Description = "Logs into facebook")]
        [CheatCategory(CheatCategory.Facebook)]
        public static void FBLogin()
        {
            FacebookWrapper wrapper = injector.GetInstance<FacebookWrapper>();
            wrapper.Login();
        }

        [CommandHandler(Description = "Invite friends")]
        [CheatCategory(CheatCategory.Facebook)]
        public static void FBInvite()
        {
            // The invite is tracked with the trigger "ORGANIC" before the invite signal is
            // dispatched.
            FacebookFriendInviteTrackingVO trackingVO = new FacebookFriendInviteTrackingVO();
            trackingVO.Trigger = "ORGANIC";
            injector.GetInstance<InviteFacebookFriendsSignal>().Dispatch(trackingVO);
        }

        [CommandHandler(Description = "Forces the the check for FB Requests")]
        [CheatCategory(CheatCategory.Facebook)]
        public static void FBCheckRequests()
        {
            injector.GetInstance<CheckFacebookRequestsSignal>().Dispatch();
        }

        [CommandHandler(Description = "Forces accepting a token")]
        [CheatCategory(CheatCategory.Facebook)]
        public static void FBAcceptToken(string token)
        {
            SendCoreServerMessageSignal sender = injector.GetInstance<SendCoreServerMessageSignal>();
            // Goes through SendCoreServerMessageSignal, not SendServerMessageSignal, and hands the
            // token unchanged to the test entry point of ProcessFacebookRequestsCommand.
            ProcessFacebookRequestsCommand.TestAcceptFriendInvite(token, sender);
        }

        [CommandHandler(Description = "Tries a to get a Lohm-FB mapping for this account")]
        [CheatCategory(CheatCategory.Facebook)]
        public static void FBGetMapping()
        {
            GetFacebookMappingRequestSignal signal = injector.GetInstance<GetFacebookMappingRequestSignal>();
            // The get, set and delete mapping commands each resolve and dispatch their own
            // parameterless request signal.
            signal.Dispatch();
        }

        [CommandHandler(Description = "Tries a set a Lohm-FB mapping for this account")]
        [CheatCategory(CheatCategory.Facebook)]
        public static void FBSetMapping()
        {
            SetFacebookMappingRequestSignal signal = injector.GetInstance<SetFacebookMappingRequestSignal>();
            signal.Dispatch();
        }

        [CommandHandler(Description = "Tries to delete the Lohm-FB mapping for this account")]
        [CheatCategory(CheatCategory.Facebook)]
        public static void FBDeleteMapping()
        {
            DeleteFacebookMappingRequestSignal signal = injector.GetInstance<DeleteFacebookMappingRequestSignal>();
            signal.Dispatch();
        }

        [CommandHandler(Description = "Sets FB token and other ids to test account bindings in windows builds")]
        [CheatCategory(CheatCategory.Facebook)]
        public static void FBSetTestData(string token, string facebookId = "", string appId = "")
        {
            // The token is always overwritten, even with an empty string.
            SocialModel.TestFacebookToken = token;
            // App id and user id are replaced only when given. Leaving them out keeps whatever
            // values were set before.
            if (!string.IsNullOrEmpty(appId))
            {
                SocialModel.TestFacebookAppId = appId;
            }

            if (!string.IsNullOrEmpty(facebookId))
            {
                SocialModel.TestFacebookId = facebookId;
            }
        }

        [CommandHandler(Description = "Gets the current FB test data")]
        [CheatCategory(CheatCategory.Facebook)]
        public static void FBGetTestData()
        {
            // Prints the three static test values as they are currently stored, one log line each.
            Debug.Log("Current Facebook Test data:");
            Debug.Log("User id: " + SocialModel.TestFacebookId);
            Debug.Log("App id: " + SocialModel.TestFacebookAppId);
            Debug.Log("Token: " + SocialModel.TestFacebookToken);
        }

        [CommandHandler(Description = "Set all normal resources to current max")]
        [CheatCategory(CheatCategory.ResourcesAndCurrency)]
        public static void FillAll()
        {
            // Calls SetAll with a fixed large absolute value, so it needs an active area like
            // SetAll does.
            SetAll("10000000");
        }

        [CommandHandler(Description = "Sets all resources to 5")]
        [CheatCategory(CheatCategory.ResourcesAndCurrency)]
        public static void SetAllLow()
        {
            // Same as FillAll but with the value 5.
            SetAll("5");
        }

        [CommandHandler(Description = "Sets the xp to almost next level threshold")]
        [CheatCategory(CheatCategory.Player)]
        public static void XPToNextLevel()
        {
            PlayerEntity playerEntity = injector.GetInstance<GameEntityModel>().OwnPlayer;
            // The level-up threshold is truncated to int before the difference is taken.
            int xpForNextLevel = (int) playerEntity.GetTotalExperienceForLevelUp();
            int currentXP = playerEntity.GetIntValue(101100058);

            // Stops 5 short of the threshold. For example, 1000 needed and 400 current gives 1000
            // - 405 = 595, leaving a total of 995.
            int xpAmount = xpForNextLevel - (currentXP + 5);

            // If the player is already within 5 points of the threshold or beyond it, the amount
            // is zero or negative and nothing is sent.
            if (xpAmount > 0)
            {
                AddXP(xpAmount.ToString());
            }
        }

        [CommandHandler(Description = "Increase honor rank by one")]
        [CheatCategory(CheatCategory.FearAndHonor)]
        public static void IncreaseHonorRank()
        {
            HonorLevelItemVOProvider honorLevelItemVOProvider = injector.GetInstance<HonorLevelItemVOProvider>();
            PlayerEntity playerEntity = injector.GetInstance<GameEntityModel>().OwnPlayer;

            int honorForNextLevel = honorLevelItemVOProvider.GetRequiredReputationOfNextLevel();

            // -1 is the provider's value for "no next level", so the command ends without sending
            // anything.
            if (honorForNextLevel == -1)
            {
                return;
            }

            int currentHonor = playerEntity.GetIntValue(101100124);

            // Adds exactly the gap. For example, 500 required and 320 current sends
            // AddHonor("180"), so the total lands on the threshold.
            AddHonor((honorForNextLevel - currentHonor).ToString());
        }

        [CommandHandler(Description = "Decrease honor rank by one")]
        [CheatCategory(CheatCategory.FearAndHonor)]
        public static void DecreaseHonorRank()
        {
            HonorLevelItemVOProvider honorLevelItemVOProvider = injector.GetInstance<HonorLevelItemVOProvider>();
            PlayerEntity playerEntity = injector.GetInstance<GameEntityModel>().OwnPlayer;

            int honorForCurrentLevel = honorLevelItemVOProvider.GetRequiredReputationOfCurrentLevel();

            if (honorForCurrentLevel == -1)
            {
                return;
            }

            int currentHonor = playerEntity.GetIntValue(101100124);
            // The amount is normally negative. For example, level 500 and current 700 gives 500 -
            // 705 = -205, leaving a total of 495, just under the current level's requirement.
            int honorAmount = honorForCurrentLevel - (currentHonor + 5); // substract 5 points to be save to reach downgrade
            // current + amount simplifies to the level requirement minus 5, so the request is sent
            // only when that requirement is at least 5 and the result is not negative.
            if ((currentHonor + honorAmount) >= 0)
            {
                AddHonor((honorAmount).ToString());
            }
        }

        [CommandHandler(Description = "Decrease fear rank by one")]
        [CheatCategory(CheatCategory.FearAndHonor)]
        public static void DecreaseFearRank()
        {
            FearLevelItemVOProvider fearLevelItemVOProvider = injector.GetInstance<FearLevelItemVOProvider>();
            PlayerEntity playerEntity = injector.GetInstance<GameEntityModel>().OwnPlayer;

            // Same -1 convention as the honor provider. -1 ends the command without a request.
            int fearForCurrentLevel = fearLevelItemVOProvider.GetRequiredReputationOfCurrentLevel();

            if (fearForCurrentLevel == -1)
            {
                return;
            }

            int currentFear = playerEntity.GetIntValue(101100125);
            // Same arithmetic as DecreaseHonorRank. Level 300 and current 450 gives -155, so the
            // total becomes 295.
            int fearAmount = fearForCurrentLevel - (currentFear + 5); // substract 5 points to be save to reach downgrade
            if ((currentFear + fearAmount) >= 0)
            {
                // The signed amount goes to AddFear as an int, which turns it into the "addFear"
                // parameter.
                AddFear(fearAmount);
            }
        }

        [CommandHandler(Description = "Adds a million soft currency, if possible")]
        [CheatCategory(CheatCategory.ResourcesAndCurrency)]
        public static void AddMioSC()
        {
            PlayerEntity playerEntity = injector.GetInstance<GameEntityModel>().OwnPlayer;
            // Reads the locally known value and sends an absolute total, not a delta.
            int current = playerEntity.GetIntValue(101100001);

            current += 1000000;

            // Example: 250,000 current becomes SetSC("1250000").
            SetSC(current.ToString());
        }

        [CommandHandler(Description = "Add a million hard currency")]
        [CheatCategory(CheatCategory.ResourcesAndCurrency)]
        public static void AddMioHC()
        {
            PlayerEntity playerEntity = injector.GetInstance<GameEntityModel>().OwnPlayer;
            int current = playerEntity.GetIntValue(101100000);

            current += 1000000;

            // Same read-add-set pattern as AddMioSC, applied to hard currency through SetHC.
            SetHC(current.ToString());
        }

        [CommandHandler(Description = "Sets wood/stone/food of the current area to max value allowed by storage limits.")]
        [CheatCategory(CheatCategory.ResourcesAndCurrency)]
        public static void FillStorage()
        {
            string cheatname = "fillStorage";
            List<string> parameters = new List<string>();
            // The active area id goes both into the parameter list and, through SendCheat's -2
            // default, into the area context. It requires an active area because it reads
            // OwnActiveArea without a null check.
            parameters.Add(injector.GetInstance<IGameEntityModelReader>().OwnActiveArea.GameEntityToken.EntityId.ToString());
            SendCheat(cheatname, parameters);
        }

        [CheatCategory(CheatCategory.ShopAndPayments)]
        [CommandHandler(Description = "Resets Life Time Spent")]
        public static void ResetLTS()
        {
            // Passing -1 for both ids bypasses SendCheat's -2 substitution, so the request has no
            // area or hero context.
            SendCheat("RESETLTS", null, -1, -1);
        }

        [CheatCategory(CheatCategory.AreaAndBuildings)]
        [CommandHandler(Description = "Adds a global storage package with xmlId to the global inventory")]
        public static void AddGSP(int xmlId, int amount)
        {
            // Parameters are [xmlId, amount]. AddHeroXPPackages also funnels into this.
            SendCheat("addGSP", new List<string> {xmlId.ToString(), amount.ToString()});
        }

        [CheatCategory(CheatCategory.ShopAndPayments)]
        [CommandHandler(Description = "Sets if the user is a payuser")]
        public static void SetPU(bool isPayUser)
        {
            // Sent as "True" or "False" through bool.ToString.
            SendCheat("setPU", new List<string> {isPayUser.ToString()});
        }

        [CommandHandler(Description = "Sends the MilitaryUpgradeRequest to start the level upgrade")]
        [CheatCategory(CheatCategory.BattlesAndMilitary)]
        public static void StartMilitaryUpgrade(int levelXmlId)
        {
            SendCheat("startMilitaryUpgrade", new List<string> {levelXmlId.ToString()});
        }

        [CommandHandler(Description = "Sets the last online time of a specific account back X days")]
        [CheatCategory(CheatCategory.Player)]
        public static void SetLastOnlineTime(string playerName, int daysBack)
        {
            // The base timestamp is the current Unix time in seconds. One day is 60*60*24 = 86400
            // seconds.
            int timestamp = UnixTimestamp.Seconds;
            timestamp -= (daysBack*60*60*24);

            // Example: daysBack 3 sends now - 259200 together with the player name.
            SendCheat("setLastOnlineTime", new List<string> {playerName, timestamp.ToString()});
        }

        [CheatCategory(CheatCategory.ShopAndPayments)]
        [CommandHandler(Description = "Sets the last payment date to: gametime.now() - days")]
        public static void LastPayment(int days)
        {
            // Sends the day count itself. The server works out the date from it.
            SendCheat("lastPayment", new List<string> {days.ToString()});
        }

        [CheatCategory(CheatCategory.EventsAndOffers)]
        [CommandHandler(Description = "Sends an ingame mail contaning information about the player's current private offer states")]
        public static void OfferInfo()
        {
            // No parameters; the information comes back as an in-game mail, per the description.
            SendCheat("offerInfo");
        }

        [CommandHandler(Description = "Resets the player's private offers & deletes the state from database. Maybe you have to reconnect/relogin afterwards.")]
        [CheatCategory(CheatCategory.Player, CheatCategory.EventsAndOffers)]
        public static void DeleteOfferStates()
        {
            SendCheat("deleteOfferStates");
        }

        [CommandHandler(Description = "Adds fear")]
        [CheatCategory(CheatCategory.FearAndHonor)]
        public static void AddFear(int fearAmount)
        {
            // Accepts negative amounts, which DecreaseFearRank relies on when it lowers fear.
            SendCheat("addFear", new List<string> {fearAmount.ToString()});
        }

        [CommandHandler(Description = "Resets the fear")]
        [CheatCategory(CheatCategory.FearAndHonor)]
        public static void ResetFear()
        {
            // Resets fear without parameters; RemoveFear is the variant that takes an amount.
            SendCheat("resetFear");
        }

        [CommandHandler(Description = "Removes fear")]
        [CheatCategory(CheatCategory.FearAndHonor)]
        public static void RemoveFear(int fearAmount)
        {
            // Parameters are [fearAmount]; the sign is not checked here.
            SendCheat("removeFear", new List<string> {fearAmount.ToString()});
        }

        [CommandHandler(Description = "Sets the amount of a specific resource (wood/stone/food).")]
        [CheatCategory(CheatCategory.ResourcesAndCurrency)]
        public static void SetRes(string resource, int amount)
        {
            // The resource name is forwarded as given. SetWood, SetFood and SetStone pass
            // lowercase names.
            SendCheat("setRes", new List<string> {resource, amount.ToString()});
        }

        [CommandHandler(Description = "Sets the amount of wood.")]
        [CheatCategory(CheatCategory.ResourcesAndCurrency)]
        public static void SetWood(int amount)
        {
            // SetWood, SetFood and SetStone differ only in the resource name they pass to SetRes.
            SetRes("wood", amount);
        }

        [CommandHandler(Description = "Sets the amount of food.")]
        [CheatCategory(CheatCategory.ResourcesAndCurrency)]
        public static void SetFood(int amount)
        {
            SetRes("food", amount);
        }

        [CommandHandler(Description = "Sets the amount of stone.")]
        [CheatCategory(CheatCategory.ResourcesAndCurrency)]
        public static void SetStone(int amount)
        {
            SetRes("stone", amount);
        }

        [CommandHandler(Description = "Skips a battle preparation. Battle position must be specified.")]
        [CheatCategory(CheatCategory.BattlesAndMilitary)]
        public static void SkipPrep(int x, int y)
        {
            TerrainDataModel terrainModel = injector.GetInstance<TerrainDataModel>();
            // The console takes client coordinates, always read as the main kingdom, and converts
            // them to a server hex point.
            DataHexPointNetwork serverPos = terrainModel.ConvertToServerPosition(new Coordinate(new IntVector2(x, y), KingdomType.MainKingdom));
            // The server position is sent as one "X:Y" parameter. For example, a converted point
            // (12, 7) becomes "12:7".
            SendCheat("skipPreparation", new List<string> { serverPos.X + ":" + serverPos.Y });
        }

        [CommandHandler(Description = "Skips the battle preparation of a specific hero (specified by index starting at 1)")]
        [CheatCategory(CheatCategory.BattlesAndMilitary)]
        public static void SkipHPrep(int heroIndex)
        {
            var hrm = injector.GetInstance<IHeroModelReader>();
            var heroes = hrm.AllOwnHeroes;
            // heroIndex is 1-based. Zero, negative or too-large indices send nothing and log
            // nothing.
            if (heroIndex > 0 && heroIndex <= heroes.Count)
            {
                IntVector2 position = heroes[heroIndex - 1].CurrentBattlePosition;
                // The hero's current battle position is always treated as a main-kingdom
                // coordinate before conversion.
                Coordinate clientPos = new Coordinate(position, KingdomType.MainKingdom);

                TerrainDataModel terrainModel = injector.GetInstance<TerrainDataModel>();
                DataHexPointNetwork serverPos = terrainModel.ConvertToServerPosition(clientPos);
                SendCheat("skipPreparation", new List<string> { serverPos.X + ":" + serverPos.Y });
            }
        }


        [CommandHandler(Description = "Recommended alliances (???)")]
        public static void RecommendedAlliances()
        {
            // Sends the cheat name only.
            SendCheat("recommendedAlliances");
        }

        [CommandHandler(Description = "Sets the hero status")]
        [CheatCategory(CheatCategory.HeroesAndSoldiers)]
        public static void SetHStatus(int heroId, int heroStatus)
        {
            // Any id of 0 or less becomes -2, so SendCheat puts in the selected hero when one
            // exists. Otherwise -2 is sent as it is.
            if (heroId <= 0)
            {
                heroId = -2;
            }

            // The area is passed as -2, so it takes the active area's id.
            SendCheat("setHStatus", new List<string> {heroStatus.ToString()}, -2, heroId);
        }

        [CommandHandler(Description = "Skips all currently active transfer actions")]
        [CheatCategory(CheatCategory.AreaAndBuildings)]
        public static void SkipTransfer()
        {
            // Without a parameter all active transfers are skipped. FastTransfer sends the same
            // cheat name with a transfer id.
            SendCheat("skipTransfer");
        }

        [CommandHandler(Description = "Shows transfers")]
        [CheatCategory(CheatCategory.AreaAndBuildings)]
        public static void ShowTransfers()
        {
            // Sends the cheat name only; no parameters.
            SendCheat("showTransfers");
        }

        [CommandHandler(Description = "Fast Forwards the specified transfer to 10 sec. The transfer id has to be supplied (use ShowTransfers for that)")]
        [CheatCategory(CheatCategory.AreaAndBuildings)]
        public static void FastTransfer(int transferId)
        {
            // Same cheat name as SkipTransfer. The single transfer-id parameter is what sets it
            // apart.
            SendCheat("skipTransfer", new List<string> {transferId.ToString()});
        }

        [CommandHandler(Description = "Places a building")]
        [CheatCategory(CheatCategory.AreaAndBuildings)]
        public static void PlaceBuilding(int xmlId, int posX, int posY, bool isDamaged = false)
        {
            // Goes through SendCheat, so the area context falls back to -2 when there is no active
            // area. Building reads OwnActiveArea directly instead.
            SendCheat("placeBuilding",
                       new List<string>
                       {
                           xmlId.ToString(), posX.ToString(), posY.ToString(), isDamaged.ToString()
                       });
        }

        [CommandHandler(Description = "Shows the amount of members in each faction")]
        [CheatCategory(CheatCategory.Player)]
        public static void FactionMembers()
        {
            // Sends the cheat name only.
            SendCheat("factionMembers");
        }

        [CommandHandler(Description = "Sends a message")]
        public static void CreateMail(int senderId, string senderName, int receiverId, string receiverName, string header, string body, int type, int boxType)
        {
            // All eight arguments are sent as strings in this fixed order; the server reads them
            // by position.
            SendCheat("CreateMail", new List<string> {senderId.ToString(), senderName, receiverId.ToString(), receiverName, header, body, type.ToString(), boxType.ToString()});
        }

        [CommandHandler(Description = "Sets an area property")]
        [CheatCategory(CheatCategory.AreaAndBuildings)]
        public static void SetPropertyArea(int xmlId, double value)
        {
            // Invariant culture keeps the decimal point as ".". For example, 1.5 becomes "1.5"
            // even on a device whose culture uses "1,5".
            SendCheat("setPropertyArea", new List<string> {xmlId.ToString(), value.ToString(CultureInfo.InvariantCulture)});
        }

        [CommandHandler(Description = "Sets an area property")]
        [CheatCategory(CheatCategory.AreaAndBuildings)]
        public static void SetPropertyAreaInt(int xmlId, int value)
        {
            // Same cheat as SetPropertyArea, for whole-number values.
            SendCheat("setPropertyArea", new List<string> {xmlId.ToString(), value.ToString(CultureInfo.InvariantCulture)});
        }

        [CommandHandler(Description = "Sets a player property")]
        [CheatCategory(CheatCategory.Player)]
        public static void SetPropertyPlayer(int xmlId, float value)
        {
            // Float formatted with the invariant culture. SetSkips and RemoveSkips call this with
            // whole numbers, such as 100, which formats as "100".
            SendCheat("setPropertyPlayer", new List<string> {xmlId.ToString(), value.ToString(CultureInfo.InvariantCulture)});
        }

        [CommandHandler(Description = "Sets a player property")]
        [CheatCategory(CheatCategory.Player)]
        public static void SetPropertyPlayerInt(int xmlId, int value)
        {
            // Same cheat as SetPropertyPlayer, sending the int's default string.
            SendCheat("setPropertyPlayer", new List<string> {xmlId.ToString(), value.ToString()});
        }

        [CommandHandler(Description = "Sets a hero property")]
        [CheatCategory(CheatCategory.HeroesAndSoldiers)]
        public static void SetPropertyHero(int xmlId, double value)
        {
            // Same formatting as SetPropertyArea, with the hero context coming from SendCheat.
            SendCheat("setPropertyHero", new List<string> {xmlId.ToString(), value.ToString(CultureInfo.InvariantCulture)});
        }

        [CommandHandler(Description = "Sets a hero property")]
        [CheatCategory(CheatCategory.HeroesAndSoldiers)]
        public static void SetPropertyHeroInt(int xmlId, int value)
        {
            // Integer variant of SetPropertyHero, sent with the same cheat name.
            SendCheat("setPropertyHero", new List<string> {xmlId.ToString(), value.ToString(CultureInfo.InvariantCulture)});
        }

        [CommandHandler(Description = "Adds resources in alliance by given value")]
        [CheatCategory(CheatCategory.HeroesAndSoldiers)]
        public static void AddResourceToAlliance(int amount)
        {
            // One amount parameter for the alliance storage, with the default context from
            // SendCheat.
            SendCheat("addStorageRes", new List<string> {amount.ToString()});
        }

        [CommandHandler(Description = "Adds HC in alliance by given value")]
        [CheatCategory(CheatCategory.HeroesAndSoldiers)]
        public static void AddHCToAlliance(int amount)
        {
            // Same shape as AddResourceToAlliance for hard currency.
            SendCheat("addStorageHC", new List<string> {amount.ToString()});
        }

        [CommandHandler(Description = "Resets the faction cooldown.")]
        [CheatCategory(CheatCategory.Player)]
        public static void FactionCooldownReset()
        {
            // Sends only the cheat name, with no parameters and no context.
            injector.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.Cheat, new RequestCheatNetwork
            {
                CheatName = "factionCooldownReset"
            }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        [CheatCategory(CheatCategory.Player)]
        [CommandHandler(Description = "Starts research")]
        public static void RequestStartResearch(int researchLevelXMLId)
        {    
            // Uses the regular ResearchStart command type and its request object rather than a
            // named cheat.
            injector.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.ResearchStart, new RequestResearchStartNetwork
            {
                ResearchLevelId = researchLevelXMLId
            }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        [CommandHandler(Description = "Request skip research")]
        [CheatCategory(CheatCategory.Player)]
        public static void RequestResearchSkip(int ResearchLevelXMLId)
        {
            // Uses the regular ResearchSkip command type; the request field is named
            // ResearchXmlId.
            injector.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.ResearchSkip, new RequestResearchSkipNetwork
            {
                ResearchXmlId = ResearchLevelXMLId
            }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));

        }

        [CommandHandler(Description = "Instant Research")]
        [CheatCategory(CheatCategory.Player)]
        public static void RequestResearchInstant(int ResearchLevelXMLId)
        {
            // Uses ResearchInstantSkip; the request field is named ResearchLevelXmlId.
            injector.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.ResearchInstantSkip, new RequestResearchInstantSkipNetwork
            {
                ResearchLevelXmlId = ResearchLevelXMLId
            }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        [CommandHandler(Description = "Resets the daily login timestamp to: now - days (days is 1 by default)")]
        [CheatCategory(CheatCategory.EventsAndOffers)]
        public static void ResetDailyLoginTimestamp(int days = 1)
        {
            // Defaults to 1 day; the count is sent as a string.
            SendCheat("resetDailyLoginTimestamp", new List<string> {days.ToString()});
        }

        [CommandHandler(Description = "Sets the daily login day counter to a specific day")]
        [CheatCategory(CheatCategory.EventsAndOffers)]
        public static void SetDailyLoginDayCounter(int day)
        {
            // Sends the day number unchanged.
            SendCheat("SETDAILYLOGINDAYCOUNTER", new List<string> {day.ToString()});
        }

        [CommandHandler(Description = "Lets the hero from the current kingdom return from the cave")]
        [CheatCategory(CheatCategory.AreaAndBuildings)]
        public static void LetHeroReturnFromCave()
        {
            // Sends no parameters; the kingdom is worked out on the server from the request
            // context.
            SendCheat("letHeroReturnFromCave");
        }

        [CommandHandler(Description = "Sets the hero cave level (mapId = 1 = main, 2 = ice, 3 = swamp)")]
        [CheatCategory(CheatCategory.AreaAndBuildings)]
        public static void SetCaveLevel(int mapId, int level)
        {
            // Parameters are [mapId, level].
            SendCheat("SETHEROCAVELEVEL", new List<string> {mapId.ToString(), level.ToString()});
        }

        [CommandHandler(Description = "Sets the protection duration")]
        [CheatCategory(CheatCategory.AreaAndBuildings)]
        public static void SetProtection(int duration)
        {
            // Sends the duration value unchanged, as a string.
            SendCheat("SetProtection", new List<string> {duration.ToString()});
        }

        [CommandHandler(Description = "Get new daily activitis")]
        [CheatCategory(CheatCategory.Quests)]
        public static void NewDailyActivities()
        {
            // Sends no parameters.
            SendCheat("ResetDailyActivities");
        }

        [CommandHandler(Description = "Sets the minute skips amounts (id = 0 (1 min) to 8 (1 day), enter no params to set all to 100")]
        [CheatCategory(CheatCategory.Player)]
        public static void SetSkips(int id = -1, int amount = 1)
        {
            // A negative id, including the default -1, sets all nine entries to 100 and ignores
            // amount.
            if (id < 0)
            {
                // The loop runs from 0 to 8 inclusive, so it sends nine separate requests, one per
                // property id.
                for (int i = 0; i <= 8; i++)
                {
                    SetPropertyPlayer(154100000 + i, 100);
                }
            }
            else
            {
                // id is clamped to 0..8. For example, id 12 targets 154100000 + 8, and id 3
                // targets 154100003 with the given amount.
                SetPropertyPlayer(154100000 + Mathf.Clamp(id, 0, 8), amount);
            }
        }

        [CommandHandler(Description = "Removes ALL skips")]
        [CheatCategory(CheatCategory.Player)]
        public static void RemoveSkips()
        {
            // Same nine property ids as SetSkips, each set to 0 in its own request.
            for (int i = 0; i <= 8; i++)
            {
                SetPropertyPlayer(154100000 + i, 0);
            }
        }

        [CommandHandler(Description = "Spawns a worldmap object of TYPE at map, x, y (server coordinate) and tier and level")]
        [CheatCategory(CheatCategory.Uncategorized)]
        public static void SpawnWmo(string type, int map, int x, int y, int tier = 1, int level = 1)
        {
            // x and y are server coordinates and are sent without conversion, unlike in SkipPrep.
            SendCheat("SPAWNWORLDMAPOBJECT", new List<string> {type, map.ToString(), x.ToString(), y.ToString(), tier.ToString(), level.ToString()});
        }

        [CommandHandler(Description = "This cheat can tell the server that TYPE should be spawnable or not. For example enable dragon spawning")]
        [CheatCategory(CheatCategory.Uncategorized)]
        public static void SpawnConfig(int enable, string spawnType, int map = 1)
        {
            // Only a positive value enables. Zero and negative values both send "False".
            SendCheat("SETSPAWNINGENABLED", new List<string> {enable > 0 ? "True" : "False", spawnType, map.ToString()});
        }

        [CommandHandler(Description = "Removes any worldmap object of TYPE in the sector where server coordinate is located")]
        [CheatCategory(CheatCategory.Uncategorized)]
        public static void ClearSector(string type, int map, int x, int y)
        {
            // Parameters are [type, map, x, y], with no coordinate conversion.
            SendCheat("CLEARSECTOR", new List<string> {type, map.ToString(), x.ToString(), y.ToString()});
        }

        [CommandHandler(Description = "Removes all worldmap objects of TYPE from the given worldmap")]
        [CheatCategory(CheatCategory.Uncategorized)]
        public static void ClearWorldmap(string type = "VILLAIN", int map = 1)
        {
            // The defaults mean a call with no arguments clears the VILLAIN type on map 1.
            SendCheat("ClearWorldmap", new List<string> {type, map.ToString()});
        }

        [CommandHandler(Description = "A Cheat command to manually trigger any possible server cheat with required params")]
        [CheatCategory(CheatCategory.Uncategorized)]
        public static void ServerCheat(string cheatName, int areaId = -1, int heroId = -1, params string[] cheatParams)
        {
            // The defaults of -1 mean no context. Pass -2 for areaId or heroId to get the active
            // area or selected hero from SendCheat.
            SendCheat(cheatName, new List<string> (cheatParams), areaId, heroId);
        }

        [CheatCategory(CheatCategory.EventsAndOffers)]
        [CommandHandler(Description = "Skips the activity chest time")]
        public static void SkipChestTime(int duration = 1000)
        {
            // The duration is negated before sending. For example, the default 1000 is sent as
            // "-1000".
            SendCheat("SkipActivityChestTime", new List<string> {(-duration).ToString()});
        }

        [CommandHandler(Description = "Skips the activity chest time")]
        [CheatCategory(CheatCategory.EventsAndOffers)]
        public static void SetActivityChest(int xmlId)
        {
            // Sends the xml id as the only parameter.
            SendCheat("SetActivityChest", new List<string> {xmlId.ToString()});
        }

        #region universal

        /// <summary>
        /// Shared sender for most commands. A -2 id means "use the current one"; -1 and every other
        /// value are sent unchanged.
        /// </summary>
        private static void SendCheat(string cheatName, List<string> parameters = null, int areaId = -2, int heroId = -2)
        {
            // A null list becomes an empty list, so the request always carries a non-null Params.
            if (parameters == null)
            {
                parameters = new List<string>(0);
            }

            AreaEntity area = injector.GetInstance<IGameEntityModelReader>().OwnActiveArea;
            // With no active area, both -2 values are sent to the server unchanged.
            if (area != null)
            {
                GameEntityToken token = area.GameEntityToken;
                // Example: with areaId -2 and an active area whose entity id is 57, the request
                // carries ContextAreaId 57.
                if (areaId == -2)
                {
                    areaId = token.EntityId;
                }

                if (heroId == -2)
                {
                    // The hero is replaced only if the area has a selected hero. Otherwise heroId
                    // stays -2.
                    HeroEntity hero = area.SelectedHero();

                    if (hero != null)
                    {
                        heroId = hero.GameEntityToken.EntityId;
                    }
                }
            }

            // Every path ends in one dispatch with the Cheat command type and the IgnoreLock
            // condition used throughout this class.
            injector.GetInstance<SendServerMessageSignal>().Dispatch(DataMobileCommandType.Cheat, new RequestCheatNetwork
            {
                CheatName = cheatName,
                Params = parameters,
                ContextAreaId = areaId,
                ContextHeroId = heroId
            }, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }

        #endregion
    }
}
