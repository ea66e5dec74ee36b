/*
 * Registers a UI element with the tutorial registry model under the screen id of the nearest
 * parent view. It also follows that view's open and close events. After a save it listens for
 * WasClosed. A close removes the element and switches to WasOpened, and reopening saves it again,
 * so each open and close swaps which event the element is subscribed to.
 */
#region

using UnityEngine;
using com.elroria.warlands.uiSystem.events;

#endregion

namespace com.elroria.warlands.tutorial
{
	public class ScreenTutorialRegistryComponent : ATutorialRegistryComponent
	{
		ITutorialRegistrableView parentView;


		/// <summary>
		/// The parent view is looked up once with GetComponentInParent unless ParentView was set.
		/// Without a parent view, only the base flag is set.
		/// </summary>
		public override void SaveToModel()
		{
			if (parentView == null)
			{
				parentView = GetComponentInParent<ITutorialRegistrableView>();
			}
		
			if (parentView != null)
			{
				TutorialRegistryComponentsModel.Instance.AddScreenComponent(this, parentView.ScreenId);
				parentView.WasClosed += OnParentClose;
				// Removes the open handler added by RemoveFromModel, so one element doesn't
				// register twice for one screen.
				parentView.WasOpened -= OnParentOpen;
			}
		
			base.SaveToModel();
		}


		void OnParentOpen()
		{
			// A destroyed element drops its open handler instead of registering again.
			if (this == null)
			{
				parentView.WasOpened -= OnParentOpen;
				return;
			}
			SaveToModel();
		}


		void OnParentClose()
		{
			RemoveFromModel();
		}


		public override void RemoveFromModel()
		{
			// With autoSave off, the model entry and registered flag are left alone, but the
			// handlers are still swapped.
			if (autoSave)
			{
				if (parentView != null)
				{
					TutorialRegistryComponentsModel.Instance.Remove(this, parentView.ScreenId);
				}
				base.RemoveFromModel();
			}

			if (parentView != null)
			{
				parentView.WasClosed -= OnParentClose;
				parentView.WasOpened += OnParentOpen;
			}
		}


		/// <summary>
		/// Setting the view up front skips the parent search in SaveToModel.
		/// </summary>
		public ITutorialRegistrableView ParentView
		{
			set { parentView = value; }
		}


		public bool AutoSave
		{
			set { autoSave = value; }
		}


		#region implemented abstract members of ATutorialRegistryComponent

		public override Transform ElementTransform
		{
			get
			{
				return transform;
			}
		}

		#endregion


		public override Vector2 GetSize()
		{
			if (size != Vector2.zero)
			{
				return size;
			}

			// The cast throws InvalidCastException unless the transform is a RectTransform. The
			// smaller side makes a square: 300 by 120 gives 120 by 120.
			Vector2 rectSize = ((RectTransform) ElementTransform).rect.size;
			float minSize = Mathf.Min(rectSize.x, rectSize.y);

			return new Vector2(minSize, minSize);
		}
	}
}
