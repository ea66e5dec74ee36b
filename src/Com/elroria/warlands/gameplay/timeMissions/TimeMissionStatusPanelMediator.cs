/*
 * Drives a status bubble for timed missions that follows the missions camp object. It decides
 * which of four panel states to show. Opening the panel hooks two view events and three signals,
 * then computes the state once; closing unhooks the same five handlers, so both lists must stay in
 * step. Mission updates and VIP updates recompute the state, and a TimeMissions restriction change
 * also fetches the camp object again. The view's camp-lost event asks the special-event system for
 * the camp object again, and a bubble click opens the full missions dialog.
 */
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.gameplay.gameEntity.helpers;
using UnityEngine;
using Gen.Com.Elroria.Warlands.Base.Data.Quest;
using com.elroria.warlands.uiSystem.events;
using System;
using com.elroria.warlands.gameplay.vip;
using com.elroria.warlands.restriction;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.specialEventSystem.signal;
using com.elroria.warlands.utils;

namespace com.elroria.warlands.gameplay.timeMissions
{
	public class TimeMissionStatusPanelMediator : com.elroria.warlands.utils.AObjectFollowingPanelMediator<TimeMissionStatusPanelView>
	{

		[Inject]
		public TimeMissionsModel TimeMissionsModel { get; set; }

		[Inject]
		public TimeMissionsUpdatedSignal TimeMissionsUpdatedSignal { get; set; }

		[Inject]
		public VipUpdatedSignal VipUpdateSignal { private get; set; }

		[Inject]
		public IGameEntityModelReader GameEntityModelReader { private get; set; }

		[Inject]
		public FeatureRestrictionProvider FeatureRestrictionProvider { private get; set; }

		[Inject]
		public RestrictionChangedSignal RestrictionChangedSignal { private get; set; }

		[Inject]
		public IGameEntityModelReader GameEntityModel { private get; set; }

		[Inject]
		public GetSpecialEventGOSignal GetSpecialEventGOSignal { get; set; }


		protected override void OnPanelOpen()
		{
			View.BubbleClickedEvent += OpenTimeMissionsDialog;
			View.MissionCampLostEvent += GetTimeMissionCampGO;
			TimeMissionsUpdatedSignal.AddListener(UpdatePanelState);
			VipUpdateSignal.AddListener(UpdatePanelState);
			RestrictionChangedSignal.AddListener(OnRestrictionChanged);
			// Called directly so the bubble shows the right state on open instead of waiting for
			// the first signal.
			UpdatePanelState ();
		}

		protected override void OnClose()
		{
			View.BubbleClickedEvent -= OpenTimeMissionsDialog;
			View.MissionCampLostEvent -= GetTimeMissionCampGO;
			TimeMissionsUpdatedSignal.RemoveListener(UpdatePanelState);
			VipUpdateSignal.RemoveListener(UpdatePanelState);
			RestrictionChangedSignal.RemoveListener(OnRestrictionChanged);
		}

		/// <summary>
		/// Only a change to the TimeMissions feature matters; the camp object is fetched again
		/// before the state is recomputed.
		/// </summary>
		private void OnRestrictionChanged(RestrictableFeature restriction)
		{
			if (restriction.Equals(RestrictableFeature.TimeMissions)) {

				GetTimeMissionCampGO ();
				UpdatePanelState ();
			}
		}

		private void UpdatePanelState()
		{
			// Hides the bubble when the feature is restricted or the viewed area is not the
			// player's own, before any mission counts are read.
			if (FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.TimeMissions) || GameEntityModelReader.OwnActiveArea != GameEntityModelReader.ActiveArea)
			{
				View.SetPanelState(TimeMissionStatusPanelState.None);
				return;
			}
			// Seconds of VIP left: the expiry is rounded up to a whole second and reduced by the
			// current real time, e.g. duration 100 and last update 50.2 give 151, and at 140
			// seconds this yields 11.
			float vipDuration = Mathf.CeilToInt(GameEntityModelReader.OwnPlayer.VipDuration + GameEntityModelReader.OwnPlayer.LastVipUpdateTimeStamp) - TimeUtil.RealTimeSinceStartup;
			// True while VIP time remains, that is while vipDuration is above zero.
			bool r_vipLocked = vipDuration > 0 ? true : false;

			var r_missionsAvailableToStart = GetAvailableMissionsToStart();
			var r_missionsAvailableToCollect = TimeMissionsModel.CountTimeMissionsByStatus(DataMissionStatusNetwork.DataMissionStatusType.COLLECTABLE) > 0;




			// States are checked in priority order and only the first match is shown. VIP needs
			// active VIP and at least two skippable missions, then comes any collectable mission,
			// then any startable one.
			if (r_vipLocked && GetAvailableMissionsToSkip() > 1)
			{
				View.SetPanelState(TimeMissionStatusPanelState.VIPMissions);
			}
			else if (r_missionsAvailableToCollect)
			{
				View.SetPanelState(TimeMissionStatusPanelState.MissionsCollectable);
			}
			else if (r_missionsAvailableToStart > 0)
			{
				View.SetPanelState(TimeMissionStatusPanelState.MissionsStartable);
			}
			else
			{
				View.SetPanelState(TimeMissionStatusPanelState.None);
			}


		}

		/// <summary>
		/// Sums collectable missions only for the categories whose regen buff item gives a positive
		/// CalcBuffs value; a category without an active buff adds nothing.
		/// </summary>
		private int GetAvailableMissionsToSkip()
		{
			var r_missionsAvailableToSkip = 0;
			var r_cascadingBuffs = GameEntityModelReader.OwnPlayer.GetCascadingBuffForItemId(101100278); //Item_TimeMissionRegenDaily
			if (r_cascadingBuffs.CalcBuffs() > 0)
			{
				r_missionsAvailableToSkip += TimeMissionsModel.CountTimeMissionsByStatusAndCategory(DataMissionStatusNetwork.DataMissionStatusType.COLLECTABLE, TimeMissionCategory.Daily);
			}
			r_cascadingBuffs = GameEntityModelReader.OwnPlayer.GetCascadingBuffForItemId(101100279); //Item_TimeMissionRegenAlliance
			if (r_cascadingBuffs.CalcBuffs() > 0)
			{
				r_missionsAvailableToSkip += TimeMissionsModel.CountTimeMissionsByStatusAndCategory(DataMissionStatusNetwork.DataMissionStatusType.COLLECTABLE, TimeMissionCategory.Alliance);
			}
			r_cascadingBuffs = GameEntityModelReader.OwnPlayer.GetCascadingBuffForItemId(101100280); //Item_TimeMissionRegenVip
			if (r_cascadingBuffs.CalcBuffs() > 0)
			{
				r_missionsAvailableToSkip += TimeMissionsModel.CountTimeMissionsByStatusAndCategory(DataMissionStatusNetwork.DataMissionStatusType.COLLECTABLE, TimeMissionCategory.Vip);
			}
			return r_missionsAvailableToSkip;
		}

		/// <summary>
		/// Starts from every acceptable mission and subtracts those in categories the player cannot
		/// use, e.g. 5 acceptable with 2 in Alliance and no alliance leaves 3.
		/// </summary>
		private int GetAvailableMissionsToStart()
		{
			var r_missionsAvailableToStart = TimeMissionsModel.CountTimeMissionsByStatus(DataMissionStatusNetwork.DataMissionStatusType.ACCEPTABLE); //available missions not including locked categories
			if (CheckLockedState(TimeMissionCategory.Alliance))
			{
				r_missionsAvailableToStart -= TimeMissionsModel.GetTimeMissionsByStatusAndCategory(DataMissionStatusNetwork.DataMissionStatusType.ACCEPTABLE, TimeMissionCategory.Alliance).Count;
			}
			if (CheckLockedState(TimeMissionCategory.Vip))
			{
				r_missionsAvailableToStart -= TimeMissionsModel.GetTimeMissionsByStatusAndCategory(DataMissionStatusNetwork.DataMissionStatusType.ACCEPTABLE, TimeMissionCategory.Vip).Count;
			}
			
			return r_missionsAvailableToStart;
		}

		/// <summary>
		/// Daily never locks, Alliance locks without an alliance, and Vip locks once the rounded-up
		/// VIP expiry is at or before the current real time.
		/// </summary>
		private bool CheckLockedState(TimeMissionCategory category)
		{
			switch (category)
			{
				case TimeMissionCategory.Daily:
					return false;
				case TimeMissionCategory.Alliance:
					return GameEntityModelReader.OwnAlliance == null;
				case TimeMissionCategory.Vip:
					float vipDuration = Mathf.CeilToInt(GameEntityModelReader.OwnPlayer.VipDuration + GameEntityModelReader.OwnPlayer.LastVipUpdateTimeStamp) - TimeUtil.RealTimeSinceStartup;
					return vipDuration <= 0;
				default:
					return false;
			}
		}

		private void OpenTimeMissionsDialog()
		{
			OpenDialogSignal.Dispatch(new uiSystem.OpenDialogVO(new uiSystem.ScreenIdentifier("TimeMissionDialog")), uiSystem.DialogPriority.ForceForeground);
		}

		/// <summary>
		/// Looks the camp object up by its key and hands its transform to the view, which retargets
		/// the bubble.
		/// </summary>
		private void GetTimeMissionCampGO()
		{
			GetSpecialEventGOSignal.Dispatch("time_missions",(GameObject o) => {
				View.SetTimeMissionsTransform(o.transform);
			});
		}
	}
}
