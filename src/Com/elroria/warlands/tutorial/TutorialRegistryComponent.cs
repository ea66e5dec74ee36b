using UnityEngine;

namespace com.elroria.warlands.tutorial
{
	/// <summary>
	/// Registers a scene object (not a UI element of a screen) under its name, so the tutorial can
	/// find and point at it.
	/// </summary>
	public class TutorialRegistryComponent : ATutorialRegistryComponent
	{
		public override Transform ElementTransform
		{
			get { return transform; }
		}

		public override void SaveToModel()
		{
			TutorialRegistryComponentsModel.Instance.Add(this);
			base.SaveToModel();
		}

		public override void RemoveFromModel()
		{
			TutorialRegistryComponentsModel.Instance.Remove(this);
			base.RemoveFromModel();
		}
	}
}
