/*
 * Fills a battle overview tab with one row per hero standing on the selected map position and
 * keeps those rows current from server signals. OnOpen asks the server for the dialog hero's
 * battle strength and subscribes to hero join, leave, strength and loot signals, and OnClose
 * removes the same listeners. The list is built when a strength update for the dialog's own hero
 * arrives while isSetup is still false. Each row then sends loot, strength and player-info
 * requests, whose answers update its loot, defense and level. Clicking a row opens the owner's
 * player info or requests pre-battle info against that hero.
 */
using com.elroria.warlands.commons.view.dialog.tabDialog;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.network.lockSystem;
using com.elroria.warlands.network.lockSystem.signal;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.comparer;
using com.elroria.warlands.utils.helpers;
using System.Linq;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Battle;
using Gen.Com.Elroria.Warlands.Protocol.Request.Player;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Player;
using Gen.Com.Elroria.Warlands.Worldmap.Util;
using System.Collections.Generic;
using SilentOrbit.ProtocolBuffers;
using DataMobileCommandType = Gen.Com.Elroria.Warlands.Base.Protocol.Data.DataMobileCommandNetwork.DataMobileCommandType;
using DataEntityTypeType = Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork.DataEntityTypeType;


namespace com.elroria.warlands.gameplay.battles {
    public class BattleOverviewHeroesTabMediator : ATabMediator<BattleOverviewHeroesTabView, BattleOverviewDialogPropertiesVO>
    {
        /// <summary>
        /// Sorted snapshot of the heroes on the selected position. GetPlayerInfoResponse scans it
        /// to match player ids to rows, so it is rebuilt whenever a hero joins or leaves.
        /// </summary>
        private HeroVO[] heroes;
        /// <summary>
        /// Set once SetupListItems has run, so later strength updates for the dialog's hero only
        /// refresh its row instead of building the list again.
        /// </summary>
        private bool isSetup;

        [Inject]
        public HeroBattleStrengthUpdatedSignal HeroBattleStrengthUpdatedSignal { private get; set; }
        [Inject]
        public HeroBattleLootUpdatedSignal HeroBattleLootUpdatedSignal { private get; set; }
        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }
        [Inject]
        public CustomLockSignal CustomLockSignal { private get; set; }
        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }
        [Inject]
        public IHeroModelReader HeroModel { private get; set; }
        [Inject]
        public IGameEntityModelReader GameEntityModel { private get; set; }
        [Inject]
        public WorldMapObjectModel WorldMapObjectModel { private get; set; }
        [Inject]
        public OpenPlayerInfoDialogSignal OpenPlayerInfoDialogSignal { private get; set; }
        [Inject]
        public UpdateHeroNetworkSignal UpdateHeroNetworkSignal { private get; set; }
        [Inject]
        public VisibleMovementsNetworkSignal VisibleMovementsNetworkSignal { private get; set; }
        [Inject]
        public TerrainDataModel TerrainDataModel { private get; set; }

        /// <summary>
        /// The strength request is sent only for a positive HeroId. Its answer arrives through
        /// HeroBattleStrengthUpdatedSignal and is what starts SetupListItems.
        /// </summary>
        protected override void OnOpen() 
        {
            if (Properties.HeroId > 0)
            {
                var getBattleStrengthHeroMessage = new RequestGetBattleStrengthHeroNetwork { HeroId = Properties.HeroId };
                SendServerMessageSignal.Dispatch(DataMobileCommandType.GetBattleStrengthHero, getBattleStrengthHeroMessage, new LockConditionVO(GameLockBehaviourType.Lock));
            }
            UpdateHeroNetworkSignal.AddListener(OnHeroJoinTile);
            HeroBattleStrengthUpdatedSignal.AddListener(OnUpdateHeroBattleAttack);
            HeroBattleLootUpdatedSignal.AddListener(OnUpdateHeroBattleLoot);
            VisibleMovementsNetworkSignal.AddListener(OnHeroLeaveTile);
        }

        protected override void OnDialogPropertiesUpdate() 
        {
            
        }

        /// <summary>
        /// Neither heroes nor isSetup is reset here.
        /// </summary>
        protected override void OnClose() 
        {
            HeroBattleStrengthUpdatedSignal.RemoveListener(OnUpdateHeroBattleAttack);
            HeroBattleLootUpdatedSignal.RemoveListener(OnUpdateHeroBattleLoot);
            UpdateHeroNetworkSignal.RemoveListener(OnHeroJoinTile);
            VisibleMovementsNetworkSignal.RemoveListener(OnHeroLeaveTile);
        }

        /// <summary>
        /// Adds every row first and calls RepositionNow once at the end, then marks the tab as set
        /// up.
        /// </summary>
        private void SetupListItems()
        {
            heroes = ChangeHeroSortingOrder(GetHeroesInPosition(Properties.SelectedPosition));

            for (int i = 0; i < heroes.Length; i++) {
                HeroVO hero = heroes[i];
                BattleOverviewHeroListItem item = View.AddHeroItem(hero.ID);
                SetupListItem(item, hero);
                RequestHeroLoot(hero);
                RequestBattleStrength(hero);
                RequestPlayerInfo(hero);
            }
            
            View.ListItem.RepositionNow();
            isSetup = true;
        }

        private void SetupListItem(BattleOverviewHeroListItem item, HeroVO hero) {
            // Builds a two-line label: the hero name, then the owner name. The alliance name is
            // appended in parentheses only when AllianceId is not -1 and the name is non-empty.
            // For example, hero A, owner B and alliance C give "A\nB ( C )".
            item.SetName(hero.Name + "\n" + hero.OwnerName + (hero.AllianceId != -1 && !string.IsNullOrEmpty(hero.AllianceName) ? " ( " + hero.AllianceName + " )" : string.Empty));
            // This first value comes from StrengthAttack. OnUpdateHeroBattleAttack replaces it
            // through View.UpdateDefend when the strength answer arrives.
            item.SetDefend( hero.StrengthAttack );
            item.SetLoot( hero.Loot );
            item.SetHeroPicture( Singleton<SpriteProvider>.Instance.GetSprite( hero.SkinID ) );
            item.SetFactionPicture( Singleton<SpriteProvider>.Instance.GetSprite( hero.FactionId ) );
            item.SetStatus(hero.Status);
            // Both click events pass the row's hero id to the handlers below.
            item.OnClickedPlayerInfo += OnOpenPlayerInfoDialog;
            item.OnClickedOverviewInfo += OnOpenBattleSetupDialog;

        }

        /// <summary>
        /// Reacts only to heroes on the selected position that have no row yet. Rebuilding heroes
        /// first lets the player-info answer for the new hero find it.
        /// </summary>
        private void OnHeroJoinTile(HeroVO hero) {
            if (hero != null && Properties.SelectedPosition == hero.Position)
            {
                BattleOverviewHeroListItem item = View.GetBattleOverviewById(hero.ID);
                if (item == null) {

                    heroes = ChangeHeroSortingOrder(GetHeroesInPosition(Properties.SelectedPosition));

                    item = View.AddHeroItem(hero.ID);
                    SetupListItem(item, hero);
                    RequestHeroLoot(hero);
                    RequestBattleStrength(hero);
                    RequestPlayerInfo( hero );

                    View.ListItem.RepositionNow();
                }
            }
        }

        private void OnHeroLeaveTile(HeroVO hero)
        {
            // A hero with a movement that ends somewhere other than the selected position is
            // treated as leaving. Heroes without a movement are ignored, and the view ignores ids
            // it has no row for.
            if (hero != null && hero.Movement != null && hero.Movement.EndPosition != Properties.SelectedPosition)
            {
                heroes = ChangeHeroSortingOrder(GetHeroesInPosition(Properties.SelectedPosition));

                View.RemoveHeroItem(hero.ID);
            }
        }

        /// <summary>
        /// Sorts the given list in place and returns it as an array, so the caller's list is
        /// reordered too.
        /// </summary>
        private HeroVO[] ChangeHeroSortingOrder(List<HeroVO> heroes)
        {
            // The comparer is keyed by the alliance of the player's currently selected hero.
            int id = GameEntityModel.OwnActiveArea.SelectedHero().GameEntityToken.EntityId;

            heroes.Sort(new HeroVOBattleOverviewComparer(SortOrder.Descending, HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, id).AllianceId));

            return heroes.ToArray();
        }

        /// <summary>
        /// A response of another type casts to null and updates nothing. Every hero owned by the
        /// answering player gets the level, since one player can have several heroes on the tile.
        /// </summary>
        private void GetPlayerInfoResponse( IProtoBuf response ) {
            var getPlayerResponse = response as ResponsePlayerInfoNetwork;
 
            for ( int i = 0; i < heroes.Length; i++ ) {
                HeroVO hero = heroes[ i ];
                if ( getPlayerResponse != null && hero.PlayerId == getPlayerResponse.CommonPlayerData.PlayerId )
                {
                    View.UpdateLevel( hero.ID, getPlayerResponse.CommonPlayerData.Level );
                }
            }
        }

        private void RequestPlayerInfo( HeroVO hero ) {
            var playerInfoMessage = new RequestPlayerInfoNetwork { PlayerIdToRequest = hero.PlayerId };
            // The answer is routed to GetPlayerInfoResponse through the lock condition.
            SendServerMessageSignal.Dispatch( DataMobileCommandType.PlayerInfo, playerInfoMessage,
                new LockConditionVO( GetPlayerInfoResponse, GameLockBehaviourType.Lock ) );
        }

        private void RequestHeroLoot(HeroVO hero) {
            var requestLootHero = new RequestGetLootHeroNetwork { HeroId = hero.ID };
            // Uses IgnoreLock, unlike the strength and player-info requests, which use Lock.
            SendServerMessageSignal.Dispatch(DataMobileCommandType.GetLootHero, requestLootHero, new LockConditionVO( GameLockBehaviourType.IgnoreLock));
        }

        private void RequestBattleStrength(HeroVO hero)
        {
            var getBattleStrengthHeroMessage = new RequestGetBattleStrengthHeroNetwork { HeroId = hero.ID };
            SendServerMessageSignal.Dispatch(DataMobileCommandType.GetBattleStrengthHero, getBattleStrengthHeroMessage, new LockConditionVO(GameLockBehaviourType.Lock));
        }

        private void OnUpdateHeroBattleAttack(int id)
        {
            // The first strength answer for the dialog's own hero builds the whole list and
            // returns. After that, its answers go through the normal row update below.
            if (id == Properties.HeroId && !isSetup)
            {
                SetupListItems();
                return;
            }
            
            HeroVO hero = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, id);

            if (hero != null)
            {
                // Each strength update also recomputes whether the player may attack this hero.
                View.UpdateDefend(id, hero.StrengthDefense, CanHeroAttacked(hero));
            }
        }

        /// <summary>
        /// Returns true only when the balancing check allows the attack, the hero is not the
        /// player's own, and it is not in the player's alliance. With no own alliance, ownAlliance
        /// is -1, so an alliance-less hero passes through the AllianceId == -1 branch.
        /// </summary>
        private bool CanHeroAttacked(HeroVO hero)
        {
            int ownAlliance = GameEntityModel.OwnAlliance != null ? GameEntityModel.OwnAlliance.GameEntityToken.EntityId : -1;
            // The balance factor is the default value of a balancing property.
            float balanceFactor = (float)BalancingXmlModel.GetPropertyItemVOById(101100087).DefaultValue; 
            // The attacking power is that of the dialog's own hero, compared against the target's
            // defense.
            float ownAttackPower = GameEntityModel.GetHero(Properties.HeroId).TotalAttackPower;

            bool attackPermission = BalancingCalculation.HeroAttackPermission(ownAttackPower, hero.StrengthDefense, balanceFactor);
            return attackPermission && !hero.IsOwn && (hero.AllianceId == -1 || hero.AllianceId != ownAlliance);
        }

        private void OnUpdateHeroBattleLoot(int id)
        {
            HeroVO hero = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, id);

            if (hero != null)
            {
                View.UpdateLoot(id, hero.Loot);
            }
        }

        private void OnOpenPlayerInfoDialog(int id)
        {
            HeroVO hero = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, id);

            if (hero != null)
            {
                OpenPlayerInfoDialogSignal.Dispatch(hero.PlayerId);
            }
        }

        private void OnOpenBattleSetupDialog(int id)
        {
            HeroVO defHero = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, id);
            HeroVO attHero = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, Properties.HeroId);

            // Silently ignores clicks on missing or own heroes and on heroes in the attacker's
            // alliance. Alliance ids of 0 or below never count as shared.
            if (defHero == null || attHero == null || defHero.IsOwn || (defHero.AllianceId > 0 && defHero.AllianceId == attHero.AllianceId))
            {
                return;
            }

            DataHexPointNetwork defEntityPosition;
            WorldMapObjectIdentifier objectIdentifier = new WorldMapObjectIdentifier(DataEntityTypeType.HERO, id);

            // If the map has no position for the hero, only MapId is filled, and X and Y keep
            // their defaults.
            if (!WorldMapObjectModel.TryGetPosition(objectIdentifier, out IntVector2 _coord))
            {
                defEntityPosition = new DataHexPointNetwork {MapId = (int) GameEntityModel.CurrentKingdomType};
            }
            else
            {
                defEntityPosition = TerrainDataModel.ConvertToServerPosition(new Coordinate(_coord, GameEntityModel.CurrentKingdomType));
            }

            ShowBattleInfoDialog(id, attHero.ID, defEntityPosition);
        }

        /// <summary>
        /// Sends the pre-battle request without waiting on the lock, then raises the BattleInfo
        /// custom lock with the flag set to true.
        /// </summary>
        private void ShowBattleInfoDialog(int deffendHeroId, int attackHeroId, DataHexPointNetwork serverAttackPosition)
        {
            var getBattleInfoMessage = new RequestGetPreBattleInfoNetwork
            {
                AttHeroId = attackHeroId,
                DefEntityId = deffendHeroId,
                DefEntityType = new DataEntityTypeNetwork { Value = DataEntityTypeNetwork.DataEntityTypeType.HERO },
                MapId = serverAttackPosition.MapId,
                PosX = serverAttackPosition.X,
                PosY = serverAttackPosition.Y
            };

            SendServerMessageSignal.Dispatch(DataMobileCommandType.GetPreBattleInfo, getBattleInfoMessage, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
            CustomLockSignal.Dispatch(CustomLockReason.BattleInfo, "BattleInfo", true);
        }

        /// <summary>
        /// Returns one HeroVO per hero identifier on the position, in the order the map model lists
        /// them. Sorting is left to ChangeHeroSortingOrder.
        /// </summary>
        private List<HeroVO> GetHeroesInPosition(IntVector2 coords)
        {
            List<HeroVO> heroVos = new List<HeroVO>();
            List<WorldMapObjectIdentifier> objectsInPosition = WorldMapObjectModel.GetObjectsInPosition(coords, DataEntityTypeType.HERO);
            for (int i = 0; i < objectsInPosition.Count; i++) {
                WorldMapObjectIdentifier objectIdentifier = objectsInPosition[i];
                HeroVO currentHero = HeroModel.GetWorldObject(GameEntityModel.CurrentKingdomType, objectIdentifier.Id);
                heroVos.Add(currentHero);
            }
            return heroVos;
        }
    }
}
