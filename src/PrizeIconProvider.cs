using com.elroria.warlands.assetprovider;
using com.elroria.warlands.fileLoading.delegates;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.globalStoragePackages;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.components.buildings;
using com.elroria.warlands.gameplay.military.tools.provider;
using UnityEngine;

/// <summary>
/// Provides functionality to get a prize icon 
/// </summary>
public class PrizeIconProvider
{
    /// <summary>
    /// Injected model to get the balancing XML 
    /// </summary>
    [Inject]
    public BalancingXmlModel BalancingXmlModel { get; set; }

    /// <summary>
    /// Injected model to get the own faction name
    /// </summary>
    [Inject]
    public IGameEntityModelReader GameEntityModel { get; set; }

    /// <summary>
    /// Injected model to get the building previe icon by BuildingName
    /// </summary>
    [Inject]
    public BuildingDataProvider BuildingDataProvider { private get; set; }

    /// <summary>
    /// Used for packages whose name contains "heroXP".
    /// </summary>
    const string heroXpIconName = "Icn_Hero_XP";

    /// <summary>
    /// Whether an itemXML does have a preview icon or not, does no access to XMl extra file access but instead only checks the type it would match
    /// </summary>
    /// <param name="xmlID">item XML id</param>
    /// <returns>true if it has icon in its reward, false otherwise</returns>
    public bool HasPrizeIcon(int xmlID)
    {
        // An unknown id yields null, which counts as having no icon.
        ItemXmlNodeVO itemXml = BalancingXmlModel.GetItemVO<ItemXmlNodeVO>(xmlID);
        if (itemXml != null)
        {
            if (itemXml is IUnitItemXmlNodeVo || //units and special units
                itemXml is BuildingItemXmlNodeVo || //buildings
                itemXml is GlobalStoragePackageXmlNodeVO) //packages
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Also hands back the looked-up item so TryGetPrizeIcon needs one lookup; the item is set even
    /// when false is returned.
    /// </summary>
    public bool HasPrizeIcon(int xmlID, out ItemXmlNodeVO itemXMLVO)
    {
        itemXMLVO = BalancingXmlModel.GetItemVO<ItemXmlNodeVO>(xmlID);
        return itemXMLVO != null && (itemXMLVO is IUnitItemXmlNodeVo || //units and special units
            itemXMLVO is BuildingItemXmlNodeVo || //buildings
            itemXMLVO is GlobalStoragePackageXmlNodeVO); //packages
    }

    /// <summary>
    /// Tries to get the prize icon, requires a callback in case it can get the reward, it only checks the type but not if there is the actual reward icon image
    /// </summary>
    /// <param name="xmlID">item XML id of the item that might have a prize icon</param>
    /// <param name="callback">callback to receive a prize icon on</param>
    /// <returns>true if it has icon in its reward, false otherwise</returns>
    public bool TryGetPrizeIcon(int xmlID, RetrieveAssetFromAssetBundleDelegate<Sprite> callback)
    {
        ItemXmlNodeVO item;
        if (HasPrizeIcon(xmlID, out item))
        {
            // The item name is the fallback; each matching type check below overwrites it, so a
            // later branch wins over an earlier one.
            var iconName = item.Name;
            
            //if it has unit XML VO - get the sprite from the assetbundle
            if (item is IUnitItemXmlNodeVo)
            {
                // Uses the player's own faction, so unit icons follow that faction rather than the
                // item's.
                iconName = MilitaryFilenameProvider.GetFilename(((IUnitItemXmlNodeVo)item).MilitaryType, ((IUnitItemXmlNodeVo)item).UnitName, GameEntityModel.GetOwnFactionName(), true);
            }
            //if it has building xml get the preview icon from asset bundle
            if (item is BuildingItemXmlNodeVo)
            {            
                iconName = BuildingDataProvider.GetBuildingPreviewSpriteID(((BuildingItemXmlNodeVo)item).Name);
            }
            //if it has package xml get the preview icon from asset bundle
            if (item is GlobalStoragePackageXmlNodeVO)
            {
                iconName = GetPackageIconName((GlobalStoragePackageXmlNodeVO)item);
            }

            //finally load the asset
            AssetProvider.Instance.GetAsset<Sprite>(iconName, callback);
            // True means the load was requested; whether the sprite exists is decided by the asset
            // provider and reported through the callback.
            return true;
        }

        return false;
    }

    private string GetPackageIconName(GlobalStoragePackageXmlNodeVO eventPackageXmlNodeVO)
    {
        // Any other package yields an empty name, which TryGetPrizeIcon still passes to the asset
        // lookup.
        return eventPackageXmlNodeVO.Name.Contains("heroXP") ? heroXpIconName : string.Empty;
    }
}
