/*
 * Holds string keys for panels, call-outs and overlays, each value spelled exactly like its
 * constant name. Regions only group entries for reading. Because the values are const, they are
 * compiled into each place that reads them.
 */
using com.elroria.warlands.utils;

namespace com.elroria.warlands.uiSystem
{
	public class PanelConstants
	{
		#region Common

		public const string AllianceHelpPanel = "AllianceHelpPanel";
        public const string BottomMenuPanel = "BottomMenuPanel";
        public const string ExtendedChatPanel = "ExtendedChatPanel";
        public const string HUDProductionPanel = "HUDProductionPanel";
        public const string LockPanel = "LockPanel";
        public const string PrimeTimePanel = "PrimeTimePanel";
        public const string QuestBookPanel = "QuestBookPanel";
        public const string ResourcesPanel = "ResourcesPanel";
        public const string StreamPanel = "StreamPanel";
        public const string ToastPanel = "ToastPanel";
        public const string ToolPanel = "ToolPanel";
        public const string TopBarPanel = "TopBarPanel";
		/// <summary>
		/// These two keys are separate from the similarly named AttackWarningDialog key in
		/// DialogConstants; the two classes are independent sets of strings.
		/// </summary>
		public const string AttackWarningButtonPanel = "AttackWarningButtonPanel";
		public const string AttackWarningToastPanel = "AttackWarningToastPanel";

		#endregion

		#region Layers

		#region Callout

		/// <summary>
		/// ScreenOverlays and FPSSnail sit in the Callout region but lack the CallOut suffix that
		/// the other four entries here share.
		/// </summary>
		public const string ScreenOverlays = "ScreenOverlays";
        public const string DailyActivityCallOut = "DailyActivityCallOut";
		public const string IconListCallOut = "IconListCallOut";
		public const string ResourceInfoCallOut = "ResourceInfoCallOut";
        public const string TextCallOut = "TextCallOut";
		public const string FPSSnail = "FPSSnail";

		#endregion

		#endregion

		#region Location

		/// <summary>
		/// Value and name share this exact spelling, so anything matched against it must use this
		/// string as written.
		/// </summary>
		public const string BuildingPlacmentPanel = "BuildingPlacmentPanel";
		/// <summary>
		/// These two keys and TaxCollectionWidgetPanel end in WidgetPanel, but they are ordinary
		/// string keys like the rest.
		/// </summary>
		public const string CallToActionHospitalWidgetPanel = "CallToActionHospitalWidgetPanel";
		public const string CallToActionSleepWidgetPanel = "CallToActionSleepWidgetPanel";
		public const string CookieClickerPanel = "CookieClickerPanel";
        public const string ExpansionPanel = "ExpansionPanel";
		public const string HeroBubblePanel = "HeroBubblePanel";
		public const string HeroCavePanel = "HeroCavePanel";
		public const string LocationProductionBarPanel = "LocationProductionBarPanel";
		public const string LocationRingMenuPanel = "LocationRingMenuPanel";
        public const string LootBubblePanel = "LootBubblePanel";
		public const string PlayerTopPanel = "PlayerTopPanel";
        public const string SaveAccountPanel = "SaveAccountPanel";
        public const string TaxCollectionWidgetPanel = "TaxCollectionWidgetPanel";
		public const string TimeMissionStatusPanel = "TimeMissionStatusPanel";
        public const string VisitTopPanel = "VisitTopPanel";

        #endregion

		#region HeroHonor

		public const string HeroTopPanel = "HeroTopPanel";
		public const string HonorTopPanel = "HonorTopPanel";

		#endregion

		#region WorldMap

		public const string WorldMapIndicatorPanel = "WorldMapIndicatorPanel";
		public const string WorldMapObjectPanel = "WorldMapObjectPanel";
		public const string WorldMapRingMenuPanel = "WorldMapRingMenuPanel";

		#endregion

		#region Stats

		public const string StatsPanel = "StatsPanel";

        #endregion
    }
}
