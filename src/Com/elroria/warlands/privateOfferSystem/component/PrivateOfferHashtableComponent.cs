/*
 * Keeps countdown placeholders in a localized text current. Callers register which HashtableItems
 * entries should show an offer's remaining time. Every frame, the component writes the
 * short-formatted duration into the text's hashtable under each entry's braced, upper-cased key.
 * It writes only when the whole-second remaining time changes, so the text is rebuilt about once
 * per second.
 */
using System;
using UnityEngine;
using Elroria.Core.Localization;
using System.Collections.Generic;
using com.elroria.warlands.privateOfferSystem.model.vos;
using com.elroria.warlands.audio.attribute;
using com.elroria.warlands.uiWidgets;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace com.elroria.warlands.privateOfferSystem.component
{
	[RequireComponent(typeof(UILocalizeText))]
	public class PrivateOfferHashtableComponent : MonoBehaviour
	{
		public PrivateOfferHashtableItemVO[] HashtableItems;

		private PrivateOfferVO privateOffer;
		private UILocalizeText text;
		private int lastRemainingSeconds;
		private HashSet<int> timeIndices;

		/// <summary>
		/// Only the first call sets up state and binds the offer; later calls ignore their offer
		/// argument. A duplicate index does nothing. A new index added within the same whole second
		/// as the last write is filled at the next second change, because of the equality check in
		/// UpdateTimeValues.
		/// </summary>
		public void AddTimeUpdate(int timeTextIndex, PrivateOfferVO offer)
		{
			if (timeIndices == null)
			{
				timeIndices = new HashSet<int>();
				text = GetComponent<UILocalizeText>();
				privateOffer = offer;
				// The value -1 can never equal a cast remaining time at registration, so the first
				// update always writes.
				lastRemainingSeconds = -1;
			}

			if (!timeIndices.Contains(timeTextIndex))
			{
				timeIndices.Add(timeTextIndex);
				UpdateTimeValues();
			}
		}

		/// <summary>
		/// Unity calls this every frame; the early returns in UpdateTimeValues keep most frames
		/// cheap.
		/// </summary>
		public void Update()
		{
			UpdateTimeValues();
		}

		private void UpdateTimeValues()
		{
			if (privateOffer == null || timeIndices == null || text == null || HashtableItems == null)
				return;

			// Truncates to whole seconds, for example 59.7 and 59.2 both give 59, so sub-second
			// changes never trigger a rewrite.
			var currentRemainingSecods = (int) privateOffer.RemainingTime;

			if (lastRemainingSeconds == currentRemainingSecods)
				return;

			// The existing hashtable is reused so that placeholders filled by other code survive.
			var ht = text.Hashtable ?? new System.Collections.Hashtable();

			foreach (var val in timeIndices)
			{
				lastRemainingSeconds = currentRemainingSecods;
				// Each registered index must be a valid position in HashtableItems; the stored key
				// is the braced form from HashTableKey.
				ht[HashtableItems[val].HashTableKey] = Localize.Duration(privateOffer.RemainingTime, LocalizeDurationOptions.Short);
			}

			// Assigning the table back is what hands the new values to the text component.
			text.Hashtable = ht;
		}
	}

	[Serializable]
	public class PrivateOfferHashtableItemVO
	{
		[Hashtable]
		[JsonProperty("k")]
		public string Variable;

		[JsonProperty("v")]
		[JsonConverter(typeof(StringEnumConverter))]
		public PrivateOfferHashtableValue Value;

		/// <summary>
		/// Wraps the upper-cased variable in braces, for example Variable "time" gives "{TIME}".
		/// </summary>
		public string HashTableKey { get { return "{" + Variable.ToUpper() + "}"; } }
	}
}
