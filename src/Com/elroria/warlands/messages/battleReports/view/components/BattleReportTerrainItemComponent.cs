using System.Collections;
using com.elroria.warlands.messages.battleReports.vo;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.uiWidgets.UIHelpers;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.messages.battleReports.view.components
{
	/// <summary>
	/// The terrain's effect on one side of the battle: a line chosen by the effect type with its
	/// amount, the icon of the unit type it affects and of the combat value it changes; the
	/// second icon is hidden when the effect says so.
	/// </summary>
	public class BattleReportTerrainItemComponent : MonoBehaviour
	{
		[SerializeField]
		private UILocalizeText effectText;
		[SerializeField]
		private Image unitTypeIcon;
		[SerializeField]
		private Image combatTypeIcon;

		public void SetUp(BattleReportVO report, BattleReportTerrainEffectVO terrainEffect)
		{
			effectText.Index = (int)terrainEffect.EffectType;
			effectText.Hashtable = new Hashtable { { "{AMOUNT}", terrainEffect.EffectModifierValue } };
			unitTypeIcon.sprite = SpriteProvider.Instance.GetSprite(terrainEffect.UnitTypeIconXmlId);
			combatTypeIcon.sprite = SpriteProvider.Instance.GetSprite(terrainEffect.CombatTypeIconXmlId);
			combatTypeIcon.gameObject.SetActive(!terrainEffect.HideLastPart);
		}
	}
}
