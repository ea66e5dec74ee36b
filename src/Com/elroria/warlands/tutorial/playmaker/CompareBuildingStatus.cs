/*
 * Finds the first Building construction in the player's own active area whose XML node name equals
 * BuildingXMLName, then fires BuildingStatusEqual when its status matches BuildingStatus and
 * BuildingStatusDifferent otherwise. The area model is fetched once, but the construction list is
 * scanned again on every check, so with EveryFrame set a full scan happens each frame.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.vos;
using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{
	/// <summary>
	/// Checks if a building is at the given status.
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("WARNING: CAN BE EXPENSIVE! Checks if a building is at a given state. Gets the first building of that type.")]
	public class CompareBuildingStatus : PlaymakerTutorialFSMAction
	{

		public FsmBool EveryFrame;
		public FsmString BuildingXMLName;
		public BuildingStatus BuildingStatus;

		public FsmEvent BuildingStatusEqual;
		public FsmEvent BuildingStatusDifferent;

		IAreaBuildingModel buildingModel;

		/// <summary>
		/// Holds the last building found; a later search without a match does not clear it, so that
		/// earlier building is still compared.
		/// </summary>
		BuildingVO buildingVO;

		public override void OnEnter()
		{
			if (buildingModel == null)
			{
				IGameEntityModelReader gameEntityModel = manager.GetInjectedSingleton<IGameEntityModelReader>();
                buildingModel = gameEntityModel.OwnActiveArea;

				FetchBuilding();
			}

			CheckBuilding();

			if (EveryFrame.Value == false)
			{
				Finish();
			}
		}

		public override void OnUpdate()
		{
			CheckBuilding();
		}

		void FetchBuilding()
		{
			List<BuildingVO> constructions = buildingModel.GetConstructions(ConstructionType.Building);
			if (constructions != null)
			{
				for (int i = 0; i < constructions.Count; i++)
				{
					if (constructions[i].XmlNode.Name == BuildingXMLName.Value)
					{
						buildingVO = constructions[i];
						break;
					}
				}
			}
		}

		void CheckBuilding()
		{
			FetchBuilding();
			// When no matching building has ever been found, buildingVO is null and
			// BuildingStatusDifferent is fired.
			if(buildingVO != null && buildingVO.BuildingStatus == BuildingStatus)
			{
				Fsm.Event(BuildingStatusEqual);
			}
			else
			{
				Fsm.Event(BuildingStatusDifferent);
			}
		}
	}
}
