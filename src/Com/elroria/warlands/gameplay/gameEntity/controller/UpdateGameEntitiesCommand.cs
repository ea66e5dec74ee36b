/*
 * Applies a batch of entity updates from the server to the client model. Each update creates or
 * fetches its entity, may reset it, and re-parents it through ChangeParentSignal when its parent
 * token changed. The entity's inventory and server buffs are then synced, with signals raised for
 * inventory, level and VIP changes of own entities. After the batch, a derived food value is
 * recomputed for every own area and GameEntitiesUpdatedSignal fires once.
 */
using strange.extensions.command.impl;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.vos;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.gameplay.gameEntity.signals;
using com.elroria.warlands.gameplay.gameEntity.helpers;
using com.elroria.warlands.gameplay.gameEntity.items.itemComponents;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.gameplay.vip;

namespace com.elroria.warlands.gameplay.gameEntity.controller
{
	public class UpdateGameEntitiesCommand : Command
	{
		[Inject]
		public GameEntityModel GameEntityModel { private get; set; }
		
		[Inject]
		public List<DataEntityUpdateClient> DataEntityUpdate { private get; set; }

		[Inject]
		public ChangeParentEntitySignal ChangeParentSignal { private get; set; }

		[Inject]
		public PlayerLeveledUpSignal PlayerLevelChanged { private get; set; }
        
        [Inject]
        public BalancingXmlModel XmlModel { private get; set; }

		[Inject]
		public InventoryUpdatedSignal InventoryUpdatedSignal { private get; set; }

		[Inject]
		public GameEntityUpdatedSignal GameEntityUpdatedSignal { private get; set; }

		[Inject]
		public GameEntitiesUpdatedSignal GameEntitiesUpdatedSignal { private get; set; }

		[Inject]
		public VipUpdatedSignal VipUpdatedSignal { private get; set; }
        
        public UpdateGameEntitiesCommand() : base() {}

        public override void Execute()
        {
	        var entityUpdateList = DataEntityUpdate;
			for(int i = 0; i < entityUpdateList.Count; i++)
            {
                var entity = entityUpdateList[i];
                UpdateEntity(entity);
            }

	        // Runs after the whole batch, so the food figures use the final hero and area values.
	        UpdateFoodChangeBuffs();

			GameEntitiesUpdatedSignal.Dispatch();
        }

        private void UpdateEntity(DataEntityUpdateClient entityUpdate)
        {
            var creationVO = new GameEntityCreationVO
            {
                Token = entityUpdate.Token,
                ParentToken = entityUpdate.ParentToken,
                IsOwnEntity = entityUpdate.IsOwnEntity
            };
            
            bool isInit = false;
			// When isInit comes back true, the entity takes the initialization path below, which
			// also pulls buffs from its parents.
			var gameEntity = GameEntityModel.CreateOrGetGameEntity(creationVO, out isInit);

			// A full update resets the entity before any change from this update is applied.
			if (entityUpdate.IsFullEntityUpdate == true)
			{
				gameEntity.Reset();
			}
			
			if (entityUpdate.IsOwnEntity && gameEntity.ParentEntityToken != entityUpdate.ParentToken)
				ChangeParentSignal.Dispatch(gameEntity, entityUpdate.ParentToken);

			if (entityUpdate.IsOwnEntity)
			{
				AGameEntity parent;
				// If the entity still has no Parent, it is linked only when the model already
				// holds the parent token; otherwise it stays without one.
				if (gameEntity.Parent == null && GameEntityModel.TryGetGameEntity(entityUpdate.ParentToken, out parent))
				{
					gameEntity.Parent = parent;
				}

				// The first own area in the main kingdom (the home castle) becomes the active area. Once set, it
				// is never replaced here.
				if (GameEntityModel.OwnActiveArea == null && gameEntity is AreaEntity)
				{
					var ownHome = gameEntity as AreaEntity;
					if(ownHome.KingdomType == KingdomType.MainKingdom){
						GameEntityModel.OwnActiveArea = ownHome;
					}
				}
	        }

			if (isInit == true)
			{
				InititializeEntityContents(gameEntity, entityUpdate);
			}
			else
			{
				UpdateEntityContents(gameEntity, entityUpdate);
            }

            GameEntityUpdatedSignal.Dispatch(gameEntity.GameEntityToken.EntityId);
        }

        private void InititializeEntityContents(AGameEntity gameEntity, DataEntityUpdateClient entityUpdate)
        {
            UpdateInventory(gameEntity, entityUpdate);
            RemoveBuffs(gameEntity, entityUpdate.RemovedBuffs);
			AddBuffs(gameEntity, entityUpdate.AddedBuffs);
            // Only the initialization path pulls buffs down from parent entities; later updates
            // rely on the server buff lists alone.
            gameEntity.BuffSystem.LookupForBuffsInParentEntities();
        }

        private void UpdateEntityContents(AGameEntity gameEntity, DataEntityUpdateClient entityUpdate)
        {
            UpdateInventory(gameEntity, entityUpdate);
            RemoveBuffs(gameEntity, entityUpdate.RemovedBuffs);
            AddBuffs(gameEntity, entityUpdate.AddedBuffs);
        }

        /// <summary>
        /// Only items the entity already has are written; changes for other XmlIds are skipped
        /// silently.
        /// </summary>
        private void UpdateInventory(AGameEntity gameEntity, DataEntityUpdateClient entityUpdate)
		{
			var inventoryList = entityUpdate.InventoryChanges;
			foreach (var item in inventoryList)
			{
				if (gameEntity.HasItem(item.XmlId) == true)
				{
                    double previousValue = gameEntity.GetValue(item.XmlId);
					gameEntity.SetValue(item.XmlId, item.Value, true);

					VerifyChangesInInventory(item.XmlId, previousValue, gameEntity);
				}
			}
		}
		
        /// <summary>
        /// Signals are raised only for own entities. The XP item is compared by level: if the
        /// previous XP maps to level 4 and the player now reports level 5, PlayerLevelChanged
        /// fires, while XP gains within one level stay silent. Any other item fires
        /// InventoryUpdatedSignal when its value changed, and one further id also triggers
        /// VipUpdatedSignal.
        /// </summary>
        private void VerifyChangesInInventory(int xmlId, double previousValue, AGameEntity gameEntity)
        {
            if(gameEntity.IsOwnEntity == false)
                return;

            if(xmlId == 101100058){
	            var previousLevel = GameEntityModel.OwnPlayer.GetLevelFromXp((int)previousValue);
				if(GameEntityModel.OwnPlayer.GetLevel() != previousLevel)
				{
	                PlayerLevelChanged.Dispatch();
				}
            }else{
            	double currentValue = gameEntity.GetValue(xmlId);
	            // Both comparisons are false when either value is NaN, so such a value counts as
	            // unchanged.
	            if(previousValue < currentValue || previousValue > currentValue){
	                InventoryUpdatedSignal.Dispatch(xmlId, previousValue, gameEntity);
	                
	                if(xmlId == 101100183){
	                	VipUpdatedSignal.Dispatch();
	                }
	            }
            }
        }
        
        /// <summary>
        /// Each remote buff is converted even for foreign entities, but only own entities receive
        /// it.
        /// </summary>
        private void AddBuffs(AGameEntity gameEntity, List<DataBuffSynchronisationDataClient> AddedBuffs)
        {
        	foreach (var buffXml in AddedBuffs)
			{
				IBuff buff = BuffHelper.ConvertRemoteBuff(buffXml, XmlModel);
				if (gameEntity.IsOwnEntity == true)
				{
		            gameEntity.AddServerBuff(buff);
				}
			}
        }

        private void UpdateFoodChangeBuffs()
        {
            // Nothing is computed until both the own player and the own active area have been set.
            if (GameEntityModel.OwnPlayer == null || GameEntityModel.OwnActiveArea == null)
                return;

            var ownAreaCollection = GameEntityModel.GetPlayerAreas(null);

            foreach (var ownArea in ownAreaCollection)
            {
                SetFoodChangeBuff(ownArea);
            }
        }

	    /// <summary>
	    /// Sums the food consumption of every own hero relative to this area plus the area's own
	    /// consumption. It applies the player's cascading buffs for item 101100072, truncates the
	    /// result to int, and writes the value of 101100009 minus that total into 101100071.
	    /// Example: heroes using 30 and 20 plus an area using 10 give 60; buffs raising that to
	    /// 66.6 yield 66; with 100 stored, 34 is written.
	    /// </summary>
	    private void SetFoodChangeBuff(AreaEntity ownArea)
	    {
            var totalEntityFoodConsumption = 0.0;
            for (var i = 0; i < GameEntityModel.OwnHeroes.Count; i++)
            {
                var hero = GameEntityModel.OwnHeroes[i];
                totalEntityFoodConsumption += GameEntityModel.OwnPlayer.CalculateEntityFoodConsumption(hero, ownArea);
            }

            totalEntityFoodConsumption += GameEntityModel.OwnPlayer.CalculateEntityFoodConsumption(ownArea, ownArea);

            List<IBuff> foodConsumptionBuffs = GameEntityModel.OwnPlayer.GetCascadingBuffForItemId(101100072);
            totalEntityFoodConsumption = (int)BuffHelper.CalcBuffs(foodConsumptionBuffs, totalEntityFoodConsumption);

            var currentFoodLevel = ownArea.GetIntValue(101100009);
            var difference = currentFoodLevel - totalEntityFoodConsumption;
            ownArea.SetValue(101100071, difference, false);
	    }

		/// <summary>
		/// Like AddBuffs, converts every removed buff but only takes it off own entities.
		/// </summary>
		private void RemoveBuffs(AGameEntity gameEntity, List<DataBuffSynchronisationDataClient> removedBuffs)
        {
            foreach (var buffXml in removedBuffs)
            {
                IBuff buff = BuffHelper.ConvertRemoteBuff(buffXml, XmlModel);

                if (gameEntity.IsOwnEntity == true)
                {
                    gameEntity.RemoveServerBuff(buff);
                }
            }
        }
	}
}
