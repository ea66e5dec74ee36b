namespace TypeReferences
{
	/// <summary>
	/// Sets how the popup menu groups the classes.
	/// </summary>
	public enum ClassGrouping
	{
		/// <summary>The classes are not grouped.</summary>
		None,
		/// <summary>Nested groups are created, i.e. 'Behaviours/Printing/A.cs'.</summary>
		ByNamespace,
		/// <summary>Only a single group is created, i.e. 'Behaviours.Printing/A.cs'.</summary>
		ByNamespaceFlat,
		/// <summary>Nested groups that match the AddComponentMenu nesting behaviour, i.e. 'Behaviours/Printing/A.cs'.</summary>
		ByAddComponentMenu
	}
}
