namespace com.elroria.warlands.uiSystem
{
	/// <summary>
	/// A panel to show on one of the panel layers, with the properties its mediator reads.
	/// </summary>
	public class OpenPanelVO
	{
		public OpenPanelVO(ScreenIdentifier id, PanelLayerEnum layer) : this(id, null, layer)
		{
		}

		public OpenPanelVO(ScreenIdentifier id, IScreenPropertiesVO properties, PanelLayerEnum layer)
		{
			Id = id;
			Properties = properties;
			Layer = layer;
		}

		public ScreenIdentifier Id { get; private set; }

		public IScreenPropertiesVO Properties { get; private set; }

		public PanelLayerEnum Layer { get; private set; }

		/// <summary>
		/// Takes over the properties of a newer open request for the same panel; the layer stays.
		/// </summary>
		public void ReplaceContents(OpenPanelVO other)
		{
			Properties = other.Properties;
		}

		public override string ToString()
		{
			return "Panel " + Id + " on " + Layer;
		}
	}
}
