/*
 * Turns a server answer for one player's rank into a ranking entry and stores it in
 * PlayerRankingModel. HandleResponse ignores not-found statuses and updates PlayerHonorModel's
 * faction rank for faction-filtered answers. It then builds a single-entry RankingResponseVO whose
 * entry is filled according to the point type: points event, honor or fear. Along the way, the own
 * player's honor and fear entries are kept on the model, and points-event entries of the own
 * player or alliance update PointsEventModel. The merged response is finally dispatched on
 * SingleRankingUpdatedSignal.
 */
using System;
using com.elroria.warlands.gameplay.alliance.model;
using com.elroria.warlands.gameplay.alliance.vo;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.gameplay.player.model;
using com.elroria.warlands.gameplay.player.signal;
using com.elroria.warlands.gameplay.specialEvents.pointsEvent;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Response.Ranking;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.ranking
{
	public class GetSinglePlayerRankResponseCommand : AGameServerMessageCommand<ResponseGetSinglePlayerRankNetwork>
	{
		[Inject]
		public SingleRankingUpdatedSignal SingleRankingUpdatedSignal { get; set; }

		[Inject]
		public PointsEventPlayerRankingUpdatedSignal PointsEventPlayerRankingUpdatedSignal { get; set; }

		[Inject]
		public FactionRankUpdatedSignal FactionRankUpdatedSignal { get; set; }

		[Inject]
		public PointsEventModel PointsEventModel { get; set; }

		[Inject]
		public PlayerHonorModel PlayerHonorModel { get; set; }

		[Inject]
		public AlliancesModel AlliancesModel { get; set; }

		[Inject]
		public PlayerRankingModel PlayerRankingModel { get; set; }

		[Inject]
		public IGameEntityModelReader GameEntityModelReader { get; set; }

		public override void HandleResponse()
		{
			// Not-found statuses end the command with nothing stored and no signal sent.
			if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.RANKING_ENTRY_NOT_FOUND || MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.RANKING_TABLE_NOT_FOUND)
			{
				return;
			}

			// A faction-filtered answer still continues to HandleHighscoreResponse, so it is also
			// stored in the table.
			if (IsFactionRankResponse())
			{
				HandlePlayerHonorFactionRankResponse();
			}

			HandleHighscoreResponse();
		}

		/// <summary>
		/// Handles the error..
		/// </summary>
		/// <param name="statusType">Status type.</param>
		protected override void HandleError(DataStatusCodeNetwork statusType)
		{
			// Decides by the message's status code: the three not-found codes are dropped quietly,
			// and any other error goes to the base handling.
			if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.NO_ENTRY_FOUND || MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.RANKING_ENTRY_NOT_FOUND || MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.RANKING_TABLE_NOT_FOUND)
			{
				return;
			}
			else
			{
				base.HandleError(statusType);
			}
		}

		/// <summary>
		/// Handles the player highscore.
		/// </summary>
		/// <returns>The entry with the player's details.</returns>
		/// <param name="entry">Entry.</param>
		private RankingEntryVO HandlePlayerHighscore(RankingEntryVO entry)
		{
			entry = GetAdditionalPlayerInformation(entry);

			// GetAdditionalPlayerInformation returns the same entry object, so the stored
			// HonorRankingEntry also receives the server values written later in
			// HandleHighscoreResponse.
			if (entry != null && GameEntityModelReader.OwnPlayer.PlayerData.PlayerId == entry.PlayerId)
			{
				PlayerRankingModel.HonorRankingEntry = entry;
			}

			return entry;
		}

		/// <summary>
		/// Handles the fear highscore.
		/// </summary>
		/// <returns>The entry with the player's details.</returns>
		/// <param name="entry">Entry.</param>
		private RankingEntryVO HandleFearHighscore(RankingEntryVO entry)
		{
			entry = GetAdditionalPlayerInformation(entry);

			if (entry != null && GameEntityModelReader.OwnPlayer.PlayerData.PlayerId == entry.PlayerId)
			{
				PlayerRankingModel.FearRankingEntry = entry;
			}

			return entry;
		}

		private RankingEntryVO GetAdditionalPlayerInformation(RankingEntryVO entry)
		{
			// Overwrites PlayerId with the result's player id, which replaces the TargetId set for
			// points-event and fear entries. Name, alliance id, faction and the alliance-name
			// tagline are filled only when the player (and, for the tagline, the alliance) is
			// known locally.
			entry.PlayerId = MessageObject.Result.PlayerId;

			PlayerEntity playerEntity = GameEntityModelReader.GetPlayer(entry.PlayerId);
			if (playerEntity != null)
			{

				entry.EntryName = playerEntity.PlayerData.Name;
				entry.AllianceId = playerEntity.PlayerData.AllianceId;
				entry.Faction = (FactionEnum)playerEntity.PlayerData.FactionId;

				AllianceVO alliance = AlliancesModel.GetAlliance(entry.AllianceId);
				
				if(alliance != null)
				{
					entry.EntryTagline = alliance.Name;
				}
			}
			return entry;
		}

		/// <summary>
		/// Determines whether this instance is faction rank response.
		/// </summary>
		/// <returns><c>true</c> if this instance is faction rank response; otherwise, <c>false</c>.</returns>
		private bool IsFactionRankResponse()
		{
			// An absent filter counts as not faction-filtered.
			if (MessageObject.Filter == null)
			{
				return false;
			}
			return MessageObject.Filter.Value == DataRankingFilterNetwork.DataRankingFilterType.FACTION;
		}

		/// <summary>
		/// Handles the player honor faction rank response.
		/// </summary>
		private void HandlePlayerHonorFactionRankResponse()
		{
			// Only an OK status writes the faction rank and dispatches FactionRankUpdatedSignal.
			if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK)
			{
				PlayerHonorModel.FactionRank = MessageObject.Result.Rank;
				FactionRankUpdatedSignal.Dispatch();
			}
		}

		/// <summary>
		/// Handles the points event highscore.
		/// </summary>
		/// <returns>The entry.</returns>
		private RankingEntryVO HandlePointEventHighscore(RankingEntryVO entry)
		{
			entry.PointsEventId = MessageObject.EventId;
			entry.AllianceId = MessageObject.Result.AllianceId;

			// Only the own player's entry is enriched with local details. Other players keep
			// TargetId and the result's AllianceId.
			if (GameEntityModelReader.OwnPlayer.PlayerData.PlayerId == entry.PlayerId)
			{
				entry = GetAdditionalPlayerInformation(entry);
			}

			if (entry != null)
			{
				// Event points are updated when the entry is the own player's or, while an own
				// alliance exists, shares the own player's AllianceId.
				if( GameEntityModelReader.OwnPlayer.PlayerData.PlayerId == entry.PlayerId || (GameEntityModel.OwnAlliance != null && GameEntityModelReader.OwnPlayer.PlayerData.AllianceId == entry.AllianceId) )
				{
					PointsEventModel.UpdatePointsForEvent(entry.PointsEventId , entry.Score);
					
					PointsEventPlayerRankingUpdatedSignal.Dispatch(entry);
				}
			}
			
			return entry;
			
		}
		
		/// <summary>
		/// Handles the highscore response.
		/// </summary>
		private void HandleHighscoreResponse()
		{
			if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.RANKING_ENTRY_NOT_FOUND)
			{
				return;
			}

			// A missing filter becomes the enum's default value.
			RankingResponseVO response = new RankingResponseVO()
			{
				Index = MessageObject.Result.Rank,
				RankingPointType = MessageObject.PointType.Value,
				RankingFilterType = MessageObject.Filter != null ? MessageObject.Filter.Value : default(DataRankingFilterNetwork.DataRankingFilterType)
			};
				
			RankingEntryVO entry = new RankingEntryVO()
			{
				Index = MessageObject.Result.Rank,
				Score = MessageObject.Result.SortValue
			};

			// Point types without a case keep an entry holding only Index and Score.
			switch(MessageObject.PointType.Value)
			{
				case DataRankingPointTypeNetwork.DataRankingPointTypeType.POINTS_EVENT_POINTS:

					entry.PlayerId = MessageObject.TargetId;
					entry = HandlePointEventHighscore(entry);
					
					break;
					
				case DataRankingPointTypeNetwork.DataRankingPointTypeType.HONOR:

					// Honor entries first get local details, then the server's name, faction,
					// alliance id and alliance name overwrite them, so the server values win.
					entry.PlayerId = MessageObject.Result.PlayerId;
					entry = HandlePlayerHighscore(entry);
					entry.EntryName = MessageObject.Result.PlayerName;
					entry.Faction = (FactionEnum)MessageObject.Result.FactionId;
					entry.AllianceId = MessageObject.Result.AllianceId;
					entry.EntryTagline = MessageObject.Result.AllianceName;
				
					break;
					
				case DataRankingPointTypeNetwork.DataRankingPointTypeType.FEAR:

					entry.PlayerId = MessageObject.TargetId;
					entry = HandleFearHighscore(entry);
				
					break;
				
					
			}

			GameEntityToken playerToken = GameEntityModel.OwnPlayer.GameEntityToken;
			// Marks the entry as own when it belongs to the own player's entity or to the own
			// alliance.
			if (playerToken.EntityId == entry.PlayerId || (GameEntityModel.OwnAlliance != null && GameEntityModel.OwnAlliance.GameEntityToken.EntityId == entry.AllianceId))
			{
				entry.IsOwnPlayer = true;
			}
			response.Result = new System.Collections.Generic.List<RankingEntryVO>() { entry };
			
			// Merges into the player table, which may trim it to a MaximumRankingEntries window,
			// before listeners are notified.
			PlayerRankingModel.UpdateRankingTable(response);
			SingleRankingUpdatedSignal.Dispatch(response);
		}
	}
}
