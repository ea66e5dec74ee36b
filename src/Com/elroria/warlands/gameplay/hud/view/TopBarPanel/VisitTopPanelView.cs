/*
 * Shows the visited player's name, alliance, faction and level through write-only setters that
 * pass values straight to child widgets. It also raises two events for the mediator from UI
 * buttons.
 */
namespace com.elroria.warlands.gameplay.hud.view.TopBarPanel
{
	using com.elroria.warlands.gameplay.gameEntity.entities;
	using com.elroria.warlands.gameplay.hud.view.components;
	using com.elroria.warlands.uiSystem;
	using com.elroria.warlands.uiSystem.events;
	using UnityEngine.UI;

	public class VisitTopPanelView : APanelScreenView
	{
		public GenericEvent SendMessageButtonClicked { get; set; }
		public GenericEvent PlayerInfoButtonClicked { get; set; }
		
		public string PlayerName
		{
			set
			{
				playerName.text = value;
			}
		}

		public string AllianceName
		{
			set
			{
				allianceName.text = value;
			} 
		}

		public int Faction
		{
			set
			{
				factionComponent.UpdateFactionImage(value);
			}
		}

		/// <summary>
		/// Hands the whole entity to the level component rather than a level number.
		/// </summary>
		public PlayerEntity Player
		{
			set
			{
				levelComponent.SetPlayer(value);
			}
		}

		[UnityEngine.SerializeField]
		private Text playerName;
		[UnityEngine.SerializeField]
		private Text allianceName;
		[UnityEngine.SerializeField]
		private Text honorText;
		[UnityEngine.SerializeField]
		private HUDFactionComponent factionComponent;
		[UnityEngine.SerializeField]
		private HUDLevelComponent levelComponent;

		#region As Button Events

		public void UI_OnClickSendMessageButton()
		{
			SendMessageButtonClicked.Fire();
		}

		public void UI_OnClickPlayerInfoButton()
		{
			PlayerInfoButtonClicked.Fire();
		}

		/// <summary>
		/// Clicking anywhere on the panel raises the same event as the player info button, so both
		/// reach the same mediator handler.
		/// </summary>
		public void UI_OnClickWholePanel()
		{
			PlayerInfoButtonClicked.Fire();
		}

		#endregion
	}
}
