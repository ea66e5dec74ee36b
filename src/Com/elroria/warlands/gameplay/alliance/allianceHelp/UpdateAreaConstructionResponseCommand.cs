/*
 * Applies a construction update for one building in an area. On an OK reply it looks up the
 * building's balancing entry by XmlId and asks ConstructionTypeMapper whether it is a
 * fortification, which decides between HandleFortification and HandleBuilding. Both handlers build
 * a fresh view object with its status converted from the server data, replace it in the area named
 * by the reply's AreaId, and report the completion time to progress tracking for that area's
 * kingdom. Each then dispatches its changed signal with the new object's token.
 */
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.helpers;
using com.elroria.warlands.gameplay.location.signals.building;
using com.elroria.warlands.gameplay.location.signals.fortification;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.progressTracking.enums;
using com.elroria.warlands.gameplay.progressTracking.signal;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Area;
using Gen.Com.Elroria.Warlands.Protocol.Data.Area;
using UnityEngine;

namespace com.elroria.warlands.gameplay.alliance.allianceHelp
{
    public class UpdateAreaConstructionResponseCommand : AGameServerMessageCommand<
        ResponseUpdateAreaConstructionNetwork>
    {
        // Inject ---------------------------

        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public BuildingChangedSignal BuildingChangedSignal { private get; set; }

        [Inject]
        public FortificationChangedSignal FortificationChangedSignal { private get; set; }

        [Inject]
        public UpdateProgressEntrySignal UpdateProgressEntrySignal { private get; set; }

        // Inject end -----------------------

        public override void HandleResponse()
        {
            if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                var serverBuilding = MessageObject.ConstructionBuilding;

                BuildingItemXmlNodeVo buildingXmlNode;

                // An XmlId with no building balancing entry is dropped without any update or
                // signal.
                if (BalancingXmlModel.TryGetVOById(serverBuilding.XmlId, out buildingXmlNode))
                {
                    var isFortification = ConstructionTypeMapper.IsFortification(buildingXmlNode);

                    if (isFortification)
                    {
                        HandleFortification(serverBuilding);
                    }
                    else
                    {
                        HandleBuilding(serverBuilding);
                    }
                }
            }
        }

        /// <summary>
        /// Regular buildings carry server coordinates, while the fortification path sets none.
        /// </summary>
        private void HandleBuilding(DataIBuildingViewNetwork serverBuilding)
        {
            var buildingVO = new BuildingVO(BalancingXmlModel.GetItemVO<BuildingItemXmlNodeVo>(serverBuilding.XmlId),
                serverBuilding.Id)
            {
                ServerCoordinates = new IntVector2(serverBuilding.X, serverBuilding.Y),
                BuildingStatus = BuildingStatusConverter.NetToLocal(serverBuilding)
            };

            // The area comes from the reply's AreaId, whichever area is currently shown.
            AreaEntity activeArea = GameEntityModelReader.GetArea(MessageObject.AreaId);
            activeArea.ChangeBuilding(buildingVO);

            // The area is changed before either signal, so listeners that read it by token see the
            // new building.
            UpdateProgressEntrySignal.Dispatch(serverBuilding.ConstructionCompletionInSec, ProgressTrackingType.Building,
                activeArea.KingdomType);
            BuildingChangedSignal.Dispatch(buildingVO.Token);
        }

        /// <summary>
        /// Follows the same flow as HandleBuilding, but uses FortificationBuildingVO,
        /// ChangeFortification and FortificationChangedSignal.
        /// </summary>
        private void HandleFortification(DataIBuildingViewNetwork serverBuilding)
        {
            var buildingVO = new FortificationBuildingVO
                (BalancingXmlModel.GetItemVO<BuildingItemXmlNodeVo>(serverBuilding.XmlId),
                serverBuilding.Id)
            {
                BuildingStatus = BuildingStatusConverter.NetToLocal(serverBuilding)
            };

            AreaEntity activeArea = GameEntityModelReader.GetArea(MessageObject.AreaId);
            activeArea.ChangeFortification(buildingVO);

            UpdateProgressEntrySignal.Dispatch(serverBuilding.ConstructionCompletionInSec,
                                                ProgressTrackingType.Building, 
                                                activeArea.KingdomType);
            FortificationChangedSignal.Dispatch(buildingVO.Token);
        }
    }
}
