/*
 * Contract for daily-capped resources. A per-resource cap is set and read by ResourceType, and
 * stocks are read and changed by ID. CheckDailyCap tests a bundle amount against the cap. Settable
 * properties hold a delta to the cap and a bundle timer.
 */
using com.elroria.warlands.gameplay.location.enums;


namespace com.elroria.warlands.gameplay.location.model

{


    public interface ICookieClickerLocationDataModel

    {

        void SetCookieClickerDailyCap(ResourceType id, int amount);

        int GetCookieClickerDailyCap(ResourceType id);

        int DeltaToDailyCap { get; set; }


        int BundleTimer { get; set; }


        int GetResourceByID(ResourceType id);

        void ChangeResourceStockByID(ResourceType id, int amount);

        bool CheckDailyCap(ResourceType id, int currentBundleAmount);

    }

}
