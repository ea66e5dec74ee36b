/*
 * Holds the inspector-edited display and asset data for one special event and exposes it
 * read-only: category, alliance and kingdom flags, sprites, asset bundle ids and localized text
 * ids. SpecialEventConfiguration finds a setup by comparing EventName exactly with a requested
 * name. The view controller reads HasCamp to decide whether an event gets a camp in the location
 * view.
 */
using System;
using UnityEngine;

using com.elroria.warlands.specialEventSystem.enums;
using com.elroria.warlands.specialEventSystem.attributes;
using com.elroria.warlands.utils.attributes;

namespace com.elroria.warlands.specialEventSystem.View
{
	[Serializable]
	public class SpecialEventSetup
	{
		[Tooltip("The category type of the event to order the events in the event stream")]
		[SerializeField]
		private SpecialEventCategoryType categoryType;

		[Tooltip("Determines if this event is an alliance event. (Toggles the alliance icon in the event item)")]
		[SerializeField]
		private bool isAllianceEvent;

		[Tooltip("Does it need to show the kingdom Icon ?")]
		[SerializeField]
		private bool isRestrictedOnKingdom;

		[Tooltip("The sprite for portrait's icon")]
		[SerializeField]
		private Sprite portraitIconSprite;

		[Tooltip("The sprite for the character in the event stream")]
		[SerializeField]
		private Sprite characterSprite;

		[SerializeField]
		[Tooltip("The asset bundle id for the event camp in the location view")]
		private String eventCampAssetId;

		/// <summary>
		/// The lookup compares this value exactly with the requested name, so it must be spelled
		/// the same way, including case.
		/// </summary>
		[SerializeField]
		[Tooltip("the name of the event (Id)")]
		[EventStream]
		private String eventName;

		[Tooltip("The asset bundle id for the stream button in the HUD")]
		[SerializeField]
		private String streamButtonAssetId;

		[SerializeField]
		[LocalizedString]
		[Tooltip("The title text id of the event")]
		private String titleId;

		/// <summary>
		/// Read through EventDescription, while TimeMissionsSpecialEventSetup adds a separate text
		/// for when its timer reaches zero.
		/// </summary>
		[Tooltip("The description for the event. Only for events that doesn't have points/level and need a description")]
		[SerializeField]
		[LocalizedString]
		private String eventDescription;

		public string EventName { get { return eventName; } }

		public string EventDescription { get { return eventDescription; } }

		public string EventCampAssetId { get { return eventCampAssetId; } }

		public bool IsAllianceEvent { get { return isAllianceEvent; } }

		public Sprite PortraitIconSprite { get { return portraitIconSprite; } }

		public String StreamButtonAssetId { get { return streamButtonAssetId; } }

		/// <summary>
		/// The property name differs from the field: TitleTextId returns titleId.
		/// </summary>
		public String TitleTextId { get { return titleId; } }

		/// <summary>
		/// False for both a null and an empty asset id, so leaving the field blank in the inspector
		/// keeps this event out of the camp rebuild.
		/// </summary>
		public bool HasCamp { get { return !String.IsNullOrEmpty(eventCampAssetId); } }

		public Sprite Character { get { return characterSprite; } }

		public SpecialEventCategoryType CategoryType { get { return categoryType; } }

		public bool IsRestrictedOnKingdom { get { return isRestrictedOnKingdom; } }

		/// <summary>
		/// Returns only the event name, so two setups with the same name print identically.
		/// </summary>
		public override string ToString()
		{
			return eventName;
		}


	}
}
