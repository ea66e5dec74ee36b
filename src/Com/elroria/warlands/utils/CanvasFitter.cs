/*
 * Keeps a UI rect inside the world corners of its root Canvas by shifting its position whenever
 * the layout system asks this self-controller to lay out each axis. The horizontal and vertical
 * passes work the same way: each compares the two sets of corners and adds the offset from
 * WarMath.ClampToBounds to the position. Enabling or disabling the component marks the layout for
 * rebuild so those passes run again. With ExecuteInEditMode this also happens in the editor.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.utils
{
	/// <summary>
	/// Canvas size and position fittin. Can be used to avoid UI elements out of canvas area.
	/// </summary>
	[ExecuteInEditMode()]
	public class CanvasFitter : UIBehaviour , ILayoutSelfController
	{
		RectTransform rectTransform;
		[SerializeField] bool fitHorizontal;
		[SerializeField] bool fitVertical;
		protected override void Awake()
		{
			// Cached once here. Every layout pass and rebuild request depends on it, so the object
			// needs a RectTransform.
			rectTransform = GetComponent<RectTransform>();
		}
		protected override void OnEnable()
		{
			base.OnEnable();
			SetDirty();
		}

		protected override void OnDisable()
		{
			// The rebuild is requested before base.OnDisable, while the rect is still cached and
			// active in the layout system.
			LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
			base.OnDisable();
		}
		#region ILayoutController Members

		public void SetLayoutHorizontal()
		{
			// Each axis pass runs only when its serialized flag is set. With both flags off, the
			// component moves nothing.
			if(!fitHorizontal)return;
			RectTransform canvasTransform;
			if(!GetCanvasTransform(out canvasTransform))return;

			Vector3[] frustumPlanes = new Vector3[4];
			canvasTransform.GetWorldCorners(frustumPlanes);
			Vector3[] toClampCorners = new Vector3[4];
			rectTransform.GetWorldCorners(toClampCorners);
			
			var position = rectTransform.position;

			// Unlike the vertical pass, this one passes true as the extra ClampToBounds argument.
			position += WarMath.ClampToBounds(toClampCorners,frustumPlanes,true);
			rectTransform.position = position;
		}


		public void SetLayoutVertical()
		{
			if(!fitVertical)return;
			RectTransform canvasTransform;
			if(!GetCanvasTransform(out canvasTransform))return;
			
			Vector3[] frustumPlanes = new Vector3[4];
			canvasTransform.GetWorldCorners(frustumPlanes);
			Vector3[] toClampCorners = new Vector3[4];
			rectTransform.GetWorldCorners(toClampCorners);
			
			var position = rectTransform.position;
			position += WarMath.ClampToBounds(toClampCorners,frustumPlanes);
			rectTransform.position = position;
		}

		bool GetCanvasTransform(out RectTransform canvasTransform)
		{
			// Only the hierarchy root is checked for a Canvas. If the root has none, both passes
			// leave the position unchanged.
			var canvas = rectTransform.root.GetComponent<Canvas>();
			canvasTransform = canvas != null ?canvas.GetComponent<RectTransform>():null;
			return canvasTransform != null;
		}

		#endregion

		protected void SetDirty()
		{
			// Inactive components skip the request, so a disabled fitter does not queue rebuilds
			// except through OnDisable.
			if (!IsActive())
				return;
			
			LayoutRebuilder.MarkLayoutForRebuild(rectTransform);
		}

	}
}
