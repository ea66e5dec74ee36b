/*
 * Cookie clicker contract over IAreaEntity: it changes stock per resource type, checks a daily cap
 * against a bundle amount, tracks the cap reset delta and per-resource offsets, and wipes its
 * data.
 */
using com.elroria.warlands.gameplay.location.enums;

namespace com.elroria.warlands.gameplay.gameEntity.entities.area
{
	public interface IAreaCookieClickerModel
         : IAreaEntity
	{
		int DeltaTimeToDailyCapReset { get; set; }

	    bool ChangeResourceStockByID(ResourceType id, int amount);

		void CheckResetTimer(ResourceType id, int amount);

		bool CheckDailyCap(ResourceType res, int currentBundleAmount);

		void ResetOffset(ResourceType res);

		void WipeCookieClicker();
	}
}
