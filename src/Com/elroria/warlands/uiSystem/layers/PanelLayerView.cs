using UnityEngine;

namespace com.elroria.warlands.uiSystem.layers
{
	/// <summary>
	/// A canvas layer that holds the panels opened on its PanelLayerEnum.
	/// </summary>
	public class PanelLayerView : ALayerView
	{
		[SerializeField]
		private PanelLayerEnum layer;

		public PanelLayerEnum Layer
		{
			get { return layer; }
			set { layer = value; }
		}
	}
}
