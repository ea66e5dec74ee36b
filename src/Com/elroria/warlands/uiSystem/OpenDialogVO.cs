namespace com.elroria.warlands.uiSystem
{
	/// <summary>
	/// A dialog to show: its screen and the properties its mediator reads.
	/// </summary>
	public class OpenDialogVO
	{
		public OpenDialogVO(ScreenIdentifier id) : this(id, null)
		{
		}

		public OpenDialogVO(ScreenIdentifier id, IScreenPropertiesVO properties)
		{
			Id = id;
			Properties = properties;
			BackButtonCloseable = true;
		}

		public ScreenIdentifier Id { get; private set; }

		public IScreenPropertiesVO Properties { get; private set; }

		/// <summary>
		/// False keeps the back button from closing the dialog (BackButtonPressedCommand).
		/// </summary>
		public bool BackButtonCloseable { get; set; }

		public override string ToString()
		{
			return "Dialog " + Id;
		}
	}
}
