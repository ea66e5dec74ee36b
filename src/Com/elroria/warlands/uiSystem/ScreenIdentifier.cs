namespace com.elroria.warlands.uiSystem
{
	/// <summary>
	/// Names a screen: the asset it is made from and which instance of that asset it is. Two
	/// identifiers with the same asset and instance name are equal, so they can key dictionaries
	/// and be compared with ==.
	/// </summary>
	public class ScreenIdentifier
	{
		public const string DefaultInstance = "Default";

		public ScreenIdentifier(string assetId) : this(assetId, DefaultInstance)
		{
		}

		public ScreenIdentifier(string assetId, string uniqueId)
		{
			AssetId = assetId;
			UniqueId = uniqueId;
		}

		public string AssetId { get; private set; }

		public string UniqueId { get; private set; }

		public override bool Equals(object obj)
		{
			var other = obj as ScreenIdentifier;
			return other != null && other.AssetId == AssetId && other.UniqueId == UniqueId;
		}

		public override int GetHashCode()
		{
			return (AssetId ?? string.Empty).GetHashCode() * 31 + (UniqueId ?? string.Empty).GetHashCode();
		}

		public static bool operator ==(ScreenIdentifier a, ScreenIdentifier b)
		{
			return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
		}

		public static bool operator !=(ScreenIdentifier a, ScreenIdentifier b)
		{
			return !(a == b);
		}

		public override string ToString()
		{
			return AssetId + "/" + UniqueId;
		}
	}
}
