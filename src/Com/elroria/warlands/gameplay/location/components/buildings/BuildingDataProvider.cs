using System.Collections.Generic;
using com.elroria.warlands.gameplay.location.components;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.components.buildings
{
	/// <summary>
	/// Gives the text id and preview sprite id of a building by its catalogue name. Entries set for a
	/// name (the inspector data of BuildingDataVO) win; a name without an entry gets the keys
	/// built the same way as BuildingXmlDataExtension does ("building_" / "buildmenu_preview_" + name).
	/// The 3D asset of a building is named by its catalogue name and asset level ("farm_2").
	/// </summary>
	public class BuildingDataProvider
	{
		private const string BuildingTextIDPrefix = "building_";
		private const string BuildmenuPreviewTextIdPrefix = "buildmenu_preview_";

		private readonly Dictionary<string, BuildingDataVO> buildingData = new Dictionary<string, BuildingDataVO>();
		private readonly Dictionary<string, FortificationDataVO> fortificationData = new Dictionary<string, FortificationDataVO>();

		public void SetBuildingData(string buildingName, BuildingDataVO data)
		{
			buildingData[buildingName] = data;
		}

		public void SetFortificationData(string fortificationName, FortificationDataVO data)
		{
			fortificationData[fortificationName] = data;
		}

		/// <summary>
		/// Whether the fortification's preview is a sprite instead of its 3D asset; false without an
		/// entry.
		/// </summary>
		public bool FortificationPreviewIsSprite(string fortificationName)
		{
			FortificationDataVO data;
			return fortificationData.TryGetValue(fortificationName, out data) && data.Preview3DIsSprite;
		}

		/// <summary>
		/// The preview sprite of a fortification's level: its entry's sprite id (else the building
		/// preview key) and the asset level, e.g. "buildmenu_preview_wall_2".
		/// </summary>
		public string GetFortificationPreviewSpriteAssetId(string fortificationName, int assetLevel)
		{
			FortificationDataVO data;
			string spriteId = fortificationData.TryGetValue(fortificationName, out data) && string.IsNullOrEmpty(data.PreviewSpriteProviderID) == false
				? data.PreviewSpriteProviderID
				: BuildmenuPreviewTextIdPrefix + fortificationName;
			return spriteId + "_" + assetLevel;
		}

		public string GetTextId(string buildingName)
		{
			BuildingDataVO data;
			if (buildingData.TryGetValue(buildingName, out data) && string.IsNullOrEmpty(data.TextID) == false)
				return data.TextID;
			return BuildingTextIDPrefix + buildingName;
		}

		public string GetBuildingPreviewSpriteID(string buildingName)
		{
			BuildingDataVO data;
			if (buildingData.TryGetValue(buildingName, out data) && string.IsNullOrEmpty(data.PreviewSpriteProviderID) == false)
				return data.PreviewSpriteProviderID;
			return BuildmenuPreviewTextIdPrefix + buildingName;
		}

		public string GetBuilding3DAssetId(string buildingName, int assetLevel)
		{
			return buildingName + "_" + assetLevel;
		}

		/// <summary>
		/// A new scene object for the building, named after it, whose model loads by itself. The
		/// model of a building still being built is only noted: it is requested once the building
		/// changes (BuildingInfoComponent.Setup), while scaffolding stands in for it.
		/// </summary>
		public BuildingInfoComponent GetBuilding3DAsset(string buildingName, int assetLevel, bool isBuildInProgress = false)
		{
			BuildingInfoComponent info = new GameObject(buildingName).AddComponent<BuildingInfoComponent>();
			info.XmlItemName = buildingName;
			info.Setup(GetBuilding3DAssetId(buildingName, assetLevel), !isBuildInProgress);
			return info;
		}
	}
}
