using System.Collections;
using System.Collections.Generic;
using Elroria.Core.Localization;
using UnityEngine;

namespace com.elroria.warlands.callOuts
{
	/// <summary>
	/// A text callout whose text comes from one of its configured text ids: Index picks the id and
	/// Hashtable fills the placeholders, at the time the callout shows it.
	/// </summary>
	public class TextIdCallOutComponent : TextCallOutComponent
	{
		[SerializeField]
		private List<string> textIds = new List<string>();

		public int Index { get; set; }

		public Hashtable Hashtable { get; set; }

		/// <summary>
		/// Empty while Index points past the configured ids.
		/// </summary>
		public override string Text
		{
			get
			{
				if (Index < 0 || Index >= textIds.Count)
				{
					return string.Empty;
				}
				return Hashtable == null ? Localize.Text(textIds[Index]) : Localize.Text(textIds[Index], Hashtable);
			}
		}
	}
}
