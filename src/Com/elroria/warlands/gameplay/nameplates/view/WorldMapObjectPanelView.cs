/*
 * Keeps the nameplates for world map objects: castles, outposts, groups, NPCs, treasures, battles
 * and heroes. Plates come from a shared pool and are tracked per kind, keyed by map position or by
 * hero id. InitView must run before any add call: it builds one parent transform per priority
 * value, initializes the pool and empties the lookup maps. Each AddOrUpdate call either spawns a
 * plate and sets its target, or gives an existing plate its new view data and moves it under the
 * parent for its current priority. Every spawned plate is also kept in one list, which LateUpdate
 * walks each frame with the lookup camera; battles hide the plates of the objects taking part, and
 * closing the view returns all plates.
 */
using com.elroria.warlands.gameplay.battles;
using com.elroria.warlands.gameplay.castle.vos;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.gameplay.outposts;
using com.elroria.warlands.gameplay.nameplates.enums;
using com.elroria.warlands.gameplay.nameplates.utils;
using com.elroria.warlands.gameplay.nameplates.view.components;
using com.elroria.warlands.gameplay.nameplates.vos;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.helpers;
using System;
using System.Collections.Generic;
using static Gen.Com.Elroria.Warlands.Protocol.Data.DataEntityTypeNetwork;
using UnityEngine;

namespace com.elroria.warlands.gameplay.nameplates.view
{
	public class WorldMapObjectPanelView : APanelScreenView
	{
		[SerializeField]
		[Header("World map object")]
		private ObjectNamePool pool;

		[SerializeField]
		[Header("Additional config")]
		private ObjectNameConfiguration configuration;

		/// <summary>
		/// One child transform per ObjectNameViewPriority value, created in the order
		/// Enum.GetValues returns; every plate is parented under the entry for its view data's
		/// priority, so a priority without an entry would throw on lookup.
		/// </summary>
		private Dictionary<ObjectNameViewPriority, Transform> priorityParents;

		/// <summary>
		/// Keyed by map tile, so each tile holds at most one castle plate; a second
		/// AddOrUpdateCastle for the same tile updates that plate instead of spawning another.
		/// </summary>
		private Dictionary<IntVector2, ObjectNameComponent> castles = new Dictionary<IntVector2, ObjectNameComponent>();

		private Dictionary<IntVector2, ObjectNameComponent> outposts = new Dictionary<IntVector2, ObjectNameComponent>();

		private Dictionary<IntVector2, ObjectNameComponent> groups = new Dictionary<IntVector2, ObjectNameComponent>();

		private Dictionary<IntVector2, ObjectNameComponent> npcs = new Dictionary<IntVector2, ObjectNameComponent>();

		private Dictionary<IntVector2, ObjectNameComponent> treasures = new Dictionary<IntVector2, ObjectNameComponent>();

		private Dictionary<IntVector2, ObjectNameComponent> battles = new Dictionary<IntVector2, ObjectNameComponent>();

		/// <summary>
		/// Keyed by hero id rather than by position, because a hero plate follows a scene transform
		/// instead of a fixed tile.
		/// </summary>
		private Dictionary<int, ObjectNameComponent> heroes = new Dictionary<int, ObjectNameComponent>();

		/// <summary>
		/// Every plate currently taken from the pool, across all kinds. SpawnElement adds to it and
		/// ReturnElement removes from it, so a plate is here exactly while it is out of the pool.
		/// </summary>
		private List<ObjectNameComponent> spawnedObjects = new List<ObjectNameComponent>();

		public ObjectNameConfiguration Configuration
		{
			get
			{
				return configuration;
			}
		}

		public Camera LookUpCamera { get; set; }

		/// <summary>
		/// Overridden with an empty body, so the base Update body does not run; plates are moved in
		/// LateUpdate instead.
		/// </summary>
		public override void Update()
		{
		}

		/// <summary>
		/// LateUpdate runs after every Update of the frame, so plates read camera and target
		/// positions after they have moved. With no camera set, for example after closing, nothing
		/// is updated.
		/// </summary>
		protected void LateUpdate()
		{
			if (LookUpCamera == null)
			{
				return;
			}

			// Read once, so every plate gets the same timestamp within a frame.
			float realTimeSinceStartup = TimeUtil.RealTimeSinceStartup;

			for (int i = 0; i < spawnedObjects.Count; i++)
			{
				spawnedObjects[i].UpdateComponent(LookUpCamera, realTimeSinceStartup);
			}
		}

		public void InitView()
		{
			// The priority parents are built only on the first call; later calls reuse them.
			if (priorityParents == null)
			{
				priorityParents = new Dictionary<ObjectNameViewPriority, Transform>();

				var values = Enum.GetValues(typeof(ObjectNameViewPriority));
				for (int i = 0; i < values.Length; i++)
				{
					var newObject = new GameObject();
					// Adding a RectTransform replaces the plain Transform of the new object, so
					// the parent can hold UI elements.
					newObject.AddComponent<RectTransform>();

					var parent = newObject.transform;
					// Passing false keeps the local values instead of preserving the world pose,
					// and the next lines then reset position and rotation to identity.
					parent.SetParent(transform, false);

					priorityParents.Add((ObjectNameViewPriority)values.GetValue(i), parent);

					parent.localPosition = Vector3.zero;
					parent.localRotation = Quaternion.identity;
				}
			}

			if (!pool.HasBeenIntialized)
			{
				pool.Init();
			}


			castles.Clear();
			outposts.Clear();
			groups.Clear();
			npcs.Clear();
			treasures.Clear();
			battles.Clear();
			heroes.Clear();
		}

		/// <summary>
		/// After the base closing steps, every plate goes back to the pool and the lookup camera is
		/// cleared.
		/// </summary>
		protected override void ClosingView()
		{
			base.ClosingView();

			DespawnAll();
		}

		#region heroes
		/// <summary>
		/// A new plate is spawned only when heroObject is given, because it follows that transform;
		/// without it an unknown hero is ignored, while a known hero can be updated. The plate is
		/// hidden when a battle plate sits on the hero's current position.
		/// </summary>
		public void AddOrUpdateHero(HeroVO heroVO, WorldMapObjectViewVO viewVO, Transform heroObject = null)
		{
			ObjectNameComponent nameplate;

			int id = heroVO.ID;
			//check  if object arlready exists
			if (!heroes.TryGetValue(id, out nameplate))
			{
				if (heroObject == null)
				{
					return;
				}

				nameplate = SpawnElement(viewVO);
				nameplate.SetTarget(heroObject);
				heroes.Add(id, nameplate);
			}
			else
			{
				// Reparenting moves an existing plate under its new priority parent if the
				// priority changed; false keeps its local placement.
				nameplate.ViewVO = viewVO;
				nameplate.transform.SetParent(priorityParents[viewVO.Priority], false);
			}

			//hide if hero is battling
			var visible = !battles.ContainsKey(heroVO.Position);
			nameplate.gameObject.SetActive(visible);
		}

		/// <summary>
		/// Unknown ids do nothing; a known plate leaves the map and goes back to the pool.
		/// </summary>
		public void RemoveHero(int heroId)
		{
			ObjectNameComponent nameplate;
			if (heroes.TryGetValue(heroId, out nameplate))
			{
				heroes.Remove(heroId);
				ReturnElement(nameplate);
			}
		}

		public bool HeroIsSpawned(int heroId)
		{
			return heroes.ContainsKey(heroId);
		}

		#endregion

		#region groups
		/// <summary>
		/// Same spawn-or-update pattern as castles, with the plate aimed at a fixed tile.
		/// </summary>
		public void AddOrUpdateGroup(IntVector2 position, WorldMapObjectViewVO viewVO)
		{
			ObjectNameComponent nameplate;
			if (!groups.TryGetValue(position, out nameplate))
			{
				nameplate = SpawnElement(viewVO);
				nameplate.SetTarget(position);
				groups.Add(position, nameplate);
			}
			else
			{
				nameplate.ViewVO = viewVO;
				nameplate.transform.SetParent(priorityParents[viewVO.Priority], false);
			}

			//hide if group is battling
			var visible = !battles.ContainsKey(position);
			nameplate.gameObject.SetActive(visible);
		}

		public void RemoveGroup(IntVector2 position)
		{
			ObjectNameComponent nameplate;
			if (groups.TryGetValue(position, out nameplate))
			{
				groups.Remove(position);
				ReturnElement(nameplate);
			}
		}

		public bool GroupIsSpawned(IntVector2 position)
		{
			return groups.ContainsKey(position);
		}
		#endregion
		#region battles
		/// <summary>
		/// Keyed by the battle's coordinate position. After the plate is added or updated, the
		/// participants' plates are hidden. For example, a battle at (5,7) with main attacker hero
		/// 12 and an AREA defender hides the group plate at (5,7), hero 12's plate and the castle
		/// plate at (5,7).
		/// </summary>
		public void AddOrUpdateBattle(BattleVO battleVo, WorldMapObjectViewVO viewVO)
		{
			ObjectNameComponent nameplate;
			if (!battles.TryGetValue(battleVo.Coordinate.Position, out nameplate))
			{
				nameplate = SpawnElement(viewVO);
				nameplate.SetTarget(battleVo.Coordinate.Position);
				battles.Add(battleVo.Coordinate.Position, nameplate);
			}
			else
			{
				nameplate.ViewVO = viewVO;
				nameplate.transform.SetParent(priorityParents[viewVO.Priority], false);
			}

			//Hide battle participants
			SetVisibilityOfBattleParticipants(battleVo, false);
		}

		/// <summary>
		/// Participants are shown again even if no battle plate was found, so a repeated removal
		/// only re-shows them.
		/// </summary>
		public void RemoveBattle(BattleVO battleVo)
		{
			ObjectNameComponent nameplate;
			if (battles.TryGetValue(battleVo.Coordinate.Position, out nameplate))
			{
				battles.Remove(battleVo.Coordinate.Position);
				ReturnElement(nameplate);
			}
			
			//Show battle participants
			SetVisibilityOfBattleParticipants(battleVo, true);
		}

		public bool BattleIsSpawned(IntVector2 position)
		{
			return battles.ContainsKey(position);
		}

		#endregion
		#region castle
		/// <summary>
		/// A castle plate starts hidden when a battle plate already exists on its tile.
		/// </summary>
		public void AddOrUpdateCastle(CastleVO castleVO, WorldMapObjectViewVO viewVO)
		{
			ObjectNameComponent nameplate;
			IntVector2 position = castleVO.Position;
			if (!castles.TryGetValue(position, out nameplate))
			{
				nameplate = SpawnElement(viewVO);
				nameplate.SetTarget(position);
				castles.Add(position, nameplate);
			}
			else
			{
				nameplate.ViewVO = viewVO;
				nameplate.transform.SetParent(priorityParents[viewVO.Priority], false);
			}

			//hide if castle is battling
			var visible = !battles.ContainsKey(position);
			nameplate.gameObject.SetActive(visible);
		}

		public void RemoveCastle(IntVector2 position)
		{
			ObjectNameComponent nameplate;
			if (castles.TryGetValue(position, out nameplate))
			{
				castles.Remove(position);
				ReturnElement(nameplate);
			}
		}

		public bool CastleIsSpawned(IntVector2 position)
		{
			return castles.ContainsKey(position);
		}

		#endregion
		#region outposts
		/// <summary>
		/// Same spawn-or-update pattern; the plate is hidden while a battle plate shares the
		/// outpost's position.
		/// </summary>
		public void AddOrUpdateOutpost(OutpostVO outpostVO, WorldMapObjectViewVO viewVO)
		{
			ObjectNameComponent nameplate;

			var position = outpostVO.Position;

			if (!outposts.TryGetValue(position, out nameplate))
			{
				nameplate = SpawnElement(viewVO);
				nameplate.SetTarget(position);
				outposts.Add(position, nameplate);
			}
			else
			{
				nameplate.ViewVO = viewVO;
				nameplate.transform.SetParent(priorityParents[viewVO.Priority], false);
			}

			//hide if outpost is battling
			var visible = !battles.ContainsKey(position);
			nameplate.gameObject.SetActive(visible);
		}

		public void RemoveOutpost(IntVector2 position)
		{
			ObjectNameComponent nameplate;
			if (outposts.TryGetValue(position, out nameplate))
			{
				outposts.Remove(position);
				ReturnElement(nameplate);
			}
		}

		public bool OutpostIsSpawned(IntVector2 position)
		{
			return outposts.ContainsKey(position);
		}
		#endregion

		#region npc
		/// <summary>
		/// NPC plates are also the ones hidden for VILLAIN and BOSS_MONSTER participants of a
		/// battle on the same tile.
		/// </summary>
		public void AddOrUpdateNpc(IntVector2 position, WorldMapObjectViewVO viewVO)
		{
			ObjectNameComponent nameplate;
			if (!npcs.TryGetValue(position, out nameplate))
			{
				nameplate = SpawnElement(viewVO);
				nameplate.SetTarget(position);
				npcs.Add(position, nameplate);
			}
			else
			{
				nameplate.ViewVO = viewVO;
				nameplate.transform.SetParent(priorityParents[viewVO.Priority], false);
			}

			//hide if npc is battling
			var visible = !battles.ContainsKey(position);
			nameplate.gameObject.SetActive(visible);
		}

		public void RemoveNpc(IntVector2 position)
		{
			ObjectNameComponent nameplate;
			if (npcs.TryGetValue(position, out nameplate))
			{
				npcs.Remove(position);
				ReturnElement(nameplate);
			}
		}

		public bool NpcIsSpawned(IntVector2 position)
		{
			return npcs.ContainsKey(position);
		}
		#endregion

		#region treasure
		/// <summary>
		/// Visibility is checked only at the moment of the call; a later battle on this tile does
		/// not hide the treasure plate.
		/// </summary>
		public void AddOrUpdateTreasure(IntVector2 position, WorldMapObjectViewVO viewVO)
		{
			ObjectNameComponent nameplate;
			if (!treasures.TryGetValue(position, out nameplate))
			{
				nameplate = SpawnElement(viewVO);
				nameplate.SetTarget(position);
				treasures.Add(position, nameplate);
			}
			else
			{
				nameplate.ViewVO = viewVO;
				nameplate.transform.SetParent(priorityParents[viewVO.Priority], false);
			}

			//hide if a battle is at this position
			var visible = !battles.ContainsKey(position);
			nameplate.gameObject.SetActive(visible);
		}

		public void RemoveTreasure(IntVector2 position)
		{
			ObjectNameComponent nameplate;
			if (treasures.TryGetValue(position, out nameplate))
			{
				treasures.Remove(position);
				ReturnElement(nameplate);
			}
		}

		public bool TreasureIsSpawned(IntVector2 position)
		{
			return treasures.ContainsKey(position);
		}

		#endregion

		#region private methods

		/// <summary>
		/// Takes a plate from the pool, parents it by priority and registers it for LateUpdate. The
		/// caller still sets the target and stores the plate in its own map.
		/// </summary>
		private ObjectNameComponent SpawnElement(WorldMapObjectViewVO viewVO)
		{
			ObjectNameComponent nameplate = pool.GetElementFromPool();
			nameplate.transform.SetParent(priorityParents[viewVO.Priority], false);

			spawnedObjects.Add(nameplate);

			nameplate.ViewVO = viewVO;
			return nameplate;
		}

		/// <summary>
		/// The plate leaves the update list before it returns to the pool, so LateUpdate never
		/// touches a pooled plate; callers remove it from their own map first.
		/// </summary>
		private void ReturnElement(ObjectNameComponent element)
		{
			spawnedObjects.Remove(element);

			pool.ReturnToPool(element);
		}

		/// <summary>
		/// Always returns index 0, because each ReturnElement call shrinks the list; the loop ends
		/// when the count reaches zero. Clearing the camera then stops LateUpdate until a new
		/// camera is set.
		/// </summary>
		private void DespawnAll()
		{
			while (spawnedObjects.Count != 0)
			{
				ReturnElement(spawnedObjects[0]);
			}

			castles.Clear();
			outposts.Clear();
			groups.Clear();
			npcs.Clear();
			treasures.Clear();
			battles.Clear();
			heroes.Clear();
			LookUpCamera = null;
		}
		#endregion

		/// <summary>
		/// Toggles the group plate on the battle tile, then the plates of the main attacker, the
		/// main defender and every supporter on either side.
		/// </summary>
		private void SetVisibilityOfBattleParticipants(BattleVO battleVO, bool visible)
		{
			ObjectNameComponent namePlate;

			//for heroes
			if (groups.TryGetValue(battleVO.Coordinate.Position, out namePlate))
			{
				namePlate.gameObject.SetActive(visible);
			}

			if (NamePlateForBattleParticipant(battleVO.MainAttacker, battleVO.Coordinate.Position, out namePlate))
			{
				namePlate.gameObject.SetActive(visible);
			}
			if (NamePlateForBattleParticipant(battleVO.MainDefender, battleVO.Coordinate.Position, out namePlate))
			{
				namePlate.gameObject.SetActive(visible);
			}

			//AttackSuppoerts
			for (int i = 0; i < battleVO.AttackSupporters.Count; i++)
			{
				var participantVO = battleVO.AttackSupporters[i];
				if (NamePlateForBattleParticipant(participantVO, battleVO.Coordinate.Position, out namePlate))
				{
					namePlate.gameObject.SetActive(visible);
				}
			}

			//DefenderSupporters
			for (int i = 0; i < battleVO.DefenderSupporters.Count; i++)
			{
				var participantVO = battleVO.DefenderSupporters[i];
				if (NamePlateForBattleParticipant(participantVO, battleVO.Coordinate.Position, out namePlate))
				{
					namePlate.gameObject.SetActive(visible);
				}
			}
		}

		/// <summary>
		/// Maps a participant to its plate by entity type. HERO is looked up by entity id, VILLAIN
		/// and BOSS_MONSTER by the NPC plate on the battle tile, and AREA by the castle plate on
		/// that tile; any other type yields null and false.
		/// </summary>
		private bool NamePlateForBattleParticipant(BattleParticipantVO participant, IntVector2 positon, out ObjectNameComponent namePlate)
		{
			switch (participant.EntityType)
			{
				case DataEntityTypeType.HERO:
					return heroes.TryGetValue(participant.EntityId, out namePlate);
				case DataEntityTypeType.VILLAIN:
				case DataEntityTypeType.BOSS_MONSTER:
					return npcs.TryGetValue(positon, out namePlate);
				case DataEntityTypeType.AREA:
					return castles.TryGetValue(positon, out namePlate);
			}

			namePlate = null;
			return false;
		}
	}
}
