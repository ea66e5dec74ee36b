using System;
using com.elroria.warlands.utils.attributes;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.components
{
	/// <summary>
	/// Overrides for XML IDs in the reward dialogs with Text IDs
	/// </summary>
	[Serializable]
	public class XmlLocaOverrideVO
	{
		/// <summary>
		/// Serialized privately and read only through getters, so the override is fixed at runtime.
		/// </summary>
		[Tooltip("XML ID to be overriden with another text ID")]
		[SerializeField]
		int xmlId;
		[Tooltip("Text ID to use when the above XML ID is displayed as text")]
		[SerializeField]
		[LocalizedString]
		string textId;

		public int XmlId {
			get {
				return xmlId;
			}
		}

		public string TextId {
			get {
				return textId;
			}
		}
	}
}
