/*
 * Holds string keys for dialog screens, each value spelled exactly like its constant name.
 * BackButtonPressedCommand passes ConfirmationDialog into a ScreenIdentifier, so these strings
 * serve as screen identifiers. Regions only group entries for reading, and not every key ends in
 * Dialog, so keys can't be built by adding a suffix. Being const, the values are compiled into
 * each place that reads them.
 */
using com.elroria.warlands.utils;

namespace com.elroria.warlands.uiSystem
{
	/// <summary>
	/// Holds only constants and no state, so member order and regions mean nothing at runtime.
	/// </summary>
	public class DialogConstants
	{
		#region Common

		/// <summary>
		/// Comparing these with == is ordinal and case-sensitive, so changing even the case of a
		/// value makes it a different key; renaming a constant alone keeps its value. Another
		/// assembly only sees a changed value after it is recompiled.
		/// </summary>
		public const string AllianceCreateDialog = "AllianceCreateDialog";
		public const string AllianceDonateDialog = "AllianceDonateDialog";
		public const string AllianceInfoDialog = "AllianceInfoDialog";
		public const string AllianceJoinDialog = "AllianceJoinDialog";
        public const string AllianceListDialog = "AllianceListDialog";
		public const string AllianceStorageDonateDialog = "AllianceStorageDonateDialog";
		public const string AllianceTeaserDialog = "AllianceTeaserDialog";
        public const string AllianceTradingDialog = "AllianceTradingDialog";
		public const string AttackWarningDialog = "AttackWarningDialog";
		/// <summary>
		/// Its name ends in ListItemTemplate rather than Dialog, yet it shares this class with the
		/// dialog keys.
		/// </summary>
		public const string AttackWarningListItemTemplate = "AttackWarningListItemTemplate";
		public const string BackToCastleDialog = "BackToCastleDialog";
        public const string BattleHeroDialog = "BattleHeroDialog";
        public const string BattleNotificationDialog = "BattleNotificationDialog";
		public const string BattleOverviewDialog = "BattleOverviewDialog";
		public const string BattlePreparationDialog = "BattlePreparationDialog";
		public const string BattleReportDialog = "BattleReportDialog";
        public const string BattleSetupDialog = "BattleSetupDialog";
        public const string CastleDefenseDialog = "CastleDefenseDialog";
		public const string ChooseHeroDefenseDialog = "ChooseHeroDefenseDialog";
		/// <summary>
		/// BackButtonPressedCommand pairs this key with the sub-id QuitApp for the quit prompt, so
		/// changing this value changes the identifier that prompt is opened with.
		/// </summary>
		public const string ConfirmationDialog = "ConfirmationDialog";
        public const string MaintenanceDialog = "MaintenanceDialog";
        public const string PlayerNameDialog = "PlayerNameDialog";
        public const string SkipDialog = "SkipDialog";
        public const string DailyLoginBonusDialog = "DailyLoginBonusDialog";
        public const string AlliancePrimeTimeDialog = "AlliancePrimeTimeDialog";
        public const string ArmorerDialog = "ArmorerDialog";
        /// <summary>
        /// This key and the three Resource keys below don't end in Dialog, so a lookup that appends
        /// Dialog to a feature name won't find them.
        /// </summary>
        public const string HonorBoostEvent = "HonorBoostEvent";
        public const string MonsterHunterDialog = "MonsterHunterDialog";
        public const string OfferChestDialog = "OfferChestDialog";
		public const string PointsEventDialog = "PointsEventDialog";
        public const string PointsEventEndDialog = "PointsEventEndDialog";
        public const string PrimeDayDialog = "PrimeDayDialog";
        public const string PrimeSaleDialog = "PrimeSaleDialog";
        public const string PrimeTimeDialog = "PrimeTimeDialog";
        public const string ResourceFillUp = "ResourceFillUp";
        public const string ResourceTrader = "ResourceTrader";
        public const string ResourceTraderBuy = "ResourceTraderBuy";
        public const string TimeMissionDialog = "TimeMissionDialog";
		public const string TimeMissionListDialog = "TimeMissionListDialog";

		#endregion

        #region RaF

		public const string FacebookAddFriendsDialog = "FacebookAddFriendsDialog";
		public const string FacebookDialog = "FacebookDialog";
		public const string FacebookRewardDialog = "FacebookRewardDialog";

		#endregion

		#region Heroes

		public const string FactionSelectionDialog = "FactionSelectionDialog";
        /// <summary>
        /// GooglePlayDialog and HappinessDialog sit in the Heroes region although their names don't
        /// mention heroes; regions have no effect on the values.
        /// </summary>
        public const string GooglePlayDialog = "GooglePlayDialog";
        public const string HappinessDialog = "HappinessDialog";
        public const string HeroAssignXPDialog = "HeroAssignXPDialog";
        public const string HeroBuyXPDialog = "HeroBuyXPDialog";
		public const string HeroEquipmentBonusInfoDialog = "HeroEquipmentBonusInfoDialog";
		public const string HeroLevelUpDialog = "HeroLevelUpDialog";
        public const string HeroOverviewDialog = "HeroOverviewDialog";
        public const string NewHeroDialog = "NewHeroDialog";

		#endregion

		#region Inventory

		public const string EquipDialog = "EquipDialog";
		public const string HeroEquipmentCraftDialog = "HeroEquipmentCraftDialog";
		public const string HeroEquipmentUpgradeDialog = "HeroEquipmentUpgradeDialog";
		public const string HeroInventoryDialog = "HeroInventoryDialog";
        public const string MaterialChestDialog = "MaterialChestDialog";
        /// <summary>
        /// Value and name share this exact spelling, so anything matched against it must use this
        /// string as written.
        /// </summary>
        public const string RecieveEquipmentDialog = "RecieveEquipmentDialog";

		#endregion

		#region HeroCave

		public const string HeroCaveChooseHeroDialog = "HeroCaveChooseHeroDialog";
		public const string HeroCaveLvlUpDialog = "HeroCaveLvlUpDialog";

        #endregion

		#region Honor

		/// <summary>
		/// The only key in this class ending in Tab, so filtering by the Dialog suffix skips it.
		/// </summary>
		public const string HonorTab = "HonorTab";

		#endregion

		#region Reputation

		public const string ReputationDialog = "ReputationDialog";
		public const string ReputationLevelUpDialog = "ReputationLevelUpDialog";

		#endregion

		#region Kingdom

		public const string KingdomChooseDialog = "KingdomChooseDialog";
		public const string KingdomOverviewDialog = "KingdomOverviewDialog";
		public const string KingdomSendDialog = "KingdomSendDialog";
		public const string KingdomUnlockDialog = "KingdomUnlockDialog";

		#endregion

		#region Loading

		public const string LoadingDialog = "LoadingDialog";
		/// <summary>
		/// The only key in this class ending in Screen.
		/// </summary>
		public const string LoadingSplashScreen = "LoadingSplashScreen";

		#endregion

		#region Location

		public const string BuildingInfoDialog = "BuildingInfoDialog";
		public const string BuildingSkipDialog = "BuildingSkipDialog";
		public const string BuildMenuDialog = "BuildMenuDialog";
		public const string UpgradeDialog = "UpgradeDialog";

		#endregion

		#region Message

		public const string MessageCreateDialog = "MessageCreateDialog";
		public const string MessageReadDialog = "MessageReadDialog";
		public const string MessagesDialog = "MessagesDialog";

		#endregion

		#region Military

		/// <summary>
		/// The only key in this region; the military production and upgrade info keys sit in the
		/// Production region below.
		/// </summary>
		public const string MilitaryInfoDialog = "MilitaryInfoDialog";

        #endregion

		#region Production

		public const string MilitaryProductionDialog = "MilitaryProductionDialog";
		public const string MilitaryProductionInfoDialog = "MilitaryProductionInfoDialog";
		public const string MilitaryUpgradeInfoDialog = "MilitaryUpgradeInfoDialog";
        public const string ReviveAllDialog = "ReviveAllDialog";
        public const string MinuteSkipDialog = "MinuteSkipDialog";

		#endregion

		#region More

		public const string MoreOptionsDialog = "MoreOptionsDialog";
		public const string OptionsDialog = "OptionsDialog";

		#endregion

		#region Player

		public const string AbandonOutpostDialog = "AbandonOutpostDialog";
		public const string PlayerInfoDialog = "PlayerInfoDialog";
		public const string PlayerLevelUpDialog = "PlayerLevelUpDialog";
		public const string PrimeOfferDialog = "PrimeOfferDialog";
        /// <summary>
        /// The three PrivateOffer keys share a prefix but are distinct values, and nothing in this
        /// class links them.
        /// </summary>
        public const string PrivateOfferDecorationConfirmDialog = "PrivateOfferDecorationConfirmDialog";
        public const string PrivateOfferDecorationDialog = "PrivateOfferDecorationDialog";
        public const string PrivateOfferExampleDialog = "PrivateOfferExampleDialog";
        public const string TimeChallengeDialog = "TimeChallengeDialog";

		#endregion

		#region Quest

		public const string ClaimRewardDialog = "ClaimRewardDialog";
		public const string QuestCompletedDialog = "QuestCompletedDialog";
		public const string QuestDialog = "QuestDialog";
		public const string RewardDialog = "RewardDialog";

		#endregion

		#region RankingVoting

		public const string RankingDialog = "RankingDialog";
		public const string FeedbackDialog = "FeedbackDialog";
        public const string RateMeDialog = "RateMeDialog";

		#endregion

		#region RelocateCastle

		public const string RelocateCastleDialog = "RelocateCastleDialog";

		#endregion

		#region Research

		public const string ResearchInfoDialog = "ResearchInfoDialog";
		public const string ResearchUnlockedDialog = "ResearchUnlockedDialog";
		public const string TechTreeDialog = "TechTreeDialog";

		#endregion

		#region Settings

		public const string AccountSettingsDialog = "AccountSettingsDialog";
		public const string SwitchAccountConfirmDialog = "SwitchAccountConfirmDialog";
		public const string SwitchAccountDialog = "SwitchAccountDialog";

		#endregion

		#region Shield of peace

		public const string SearchPlayerDialog = "SearchPlayerDialog";
		public const string ShieldOfPeaceDialog = "ShieldOfPeaceDialog";

		#endregion

		#region Shop

		public const string ShopDialog = "ShopDialog";

		#endregion

		#region Stream

		public const string CollectActivityChestDialog = "CollectActivityChestDialog";
		public const string EventStreamDialog = "EventStreamDialog";
		public const string OfferStreamDialog = "OfferStreamDialog";

		#endregion

		#region Tile Info

		public const string TileInfoDialog = "TileInfoDialog";

		#endregion

        #region VIP

		public const string VIPBuyTimeDialog = "VIPBuyTimeDialog";
		public const string VIPDialog = "VIPDialog";

		#endregion

        #region Cheats

		/// <summary>
		/// The cheat and localization test keys are plain constants with no conditional compilation
		/// around them, so they exist in every build of this class.
		/// </summary>
		public const string CheatDialog = "CheatDialog";
        public const string LocalizationTestDialog = "LocalizationTestDialog";

        #endregion
    }
}
