// Stand-in for the Unity engine: Transform (hierarchy and position/rotation/scale with their real
// maths) and RectTransform (the UI layout rectangle: anchors, pivot, size, held as state).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		private Transform parentTransform;
		private readonly List<Transform> children = new List<Transform>();
		private Vector3 localPos = Vector3.zero;
		private Quaternion localRot = Quaternion.identity;
		private Vector3 localScl = Vector3.one;

		protected Transform() { }

		internal Transform RawParent { get { return parentTransform; } }
		internal Transform[] ChildrenSnapshot() { return children.ToArray(); }

		public bool hasChanged { get; set; } = true;

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value); }
		}

		public Transform root
		{
			get { Transform t = this; while (t.parentTransform != null) t = t.parentTransform; return t; }
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild(int index)
		{
			if (index < 0 || index >= children.Count) throw new UnityException("Transform child out of bounds");
			return children[index];
		}

		public void SetParent(Transform p) { SetParent(p, true); }

		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (ReferenceEquals(p, parentTransform)) return;
			for (Transform t = p; t != null; t = t.parentTransform)
				if (t == this) { Debug.LogError("Cannot set the parent of '" + RawName + "' to one of its children."); return; }
			Vector3 pos = position; Quaternion rot = rotation; Vector3 scale = lossyScale;
			bool wasActive = attachedTo.activeInHierarchy;
			Transform old = parentTransform;
			DetachFromParent();
			if (p != null) { parentTransform = p; p.children.Add(this); }
			if (worldPositionStays)
			{
				position = pos;
				rotation = rot;
				Vector3 ps = parentTransform != null ? parentTransform.lossyScale : Vector3.one;
				localScl = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
			}
			hasChanged = true;
			Lifecycle.HierarchyActiveChanged(attachedTo, wasActive);
			Lifecycle.SendToObject(attachedTo, "OnTransformParentChanged");
			if (old != null && !old.destroyed) Lifecycle.SendToObject(old.attachedTo, "OnTransformChildrenChanged");
			if (p != null) Lifecycle.SendToObject(p.attachedTo, "OnTransformChildrenChanged");
		}

		private static float Div(float a, float b) { return b == 0f ? a : a / b; }

		/// <summary>Attaches under a parent keeping local placement, without lifecycle calls.</summary>
		internal void RawParentSet(Transform p)
		{
			DetachFromParent();
			parentTransform = p;
			p.children.Add(this);
		}

		internal void DetachFromParent()
		{
			if (parentTransform != null) parentTransform.children.Remove(this);
			parentTransform = null;
		}

		public void DetachChildren()
		{
			foreach (Transform c in children.ToArray()) c.SetParent(null, true);
		}

		public Transform Find(string n)
		{
			Transform current = this;
			foreach (string part in n.Split('/'))
			{
				Transform next = null;
				foreach (Transform c in current.children)
					if (c.RawName == part) { next = c; break; }
				if (next == null) return null;
				current = next;
			}
			return current;
		}

		public Transform FindChild(string n) { return Find(n); }

		public bool IsChildOf(Transform p)
		{
			for (Transform t = this; t != null; t = t.parentTransform)
				if (t == p) return true;
			return false;
		}

		/// <summary>
		/// Root transforms report 0 here and SetSiblingIndex below does nothing for them, unlike
		/// Unity, where a root's sibling index is its place among the scene's root objects and can
		/// be changed.
		/// </summary>
		public int GetSiblingIndex() { return parentTransform == null ? 0 : parentTransform.children.IndexOf(this); }

		public void SetSiblingIndex(int index)
		{
			if (parentTransform == null) return;
			List<Transform> list = parentTransform.children;
			list.Remove(this);
			list.Insert(Mathf.Clamp(index, 0, list.Count), this);
		}

		public void SetAsFirstSibling() { SetSiblingIndex(0); }
		public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

		public IEnumerator GetEnumerator() { return children.ToArray().GetEnumerator(); }

		// --- placement ---

		public Vector3 localPosition { get { return localPos; } set { localPos = value; hasChanged = true; } }
		public Quaternion localRotation { get { return localRot; } set { localRot = value; hasChanged = true; } }
		public Vector3 localScale { get { return localScl; } set { localScl = value; hasChanged = true; } }
		public Vector3 localEulerAngles { get { return localRot.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

		public Vector3 position
		{
			get { return parentTransform == null ? localPos : parentTransform.TransformPoint(localPos); }
			set { localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value); }
		}

		public Quaternion rotation
		{
			get { return parentTransform == null ? localRot : parentTransform.rotation * localRot; }
			set { localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

		public Vector3 lossyScale
		{
			get { return parentTransform == null ? localScl : Vector3.Scale(parentTransform.lossyScale, localScl); }
		}

		public Vector3 right { get { return rotation * Vector3.right; } set { rotation = Quaternion.FromToRotation(Vector3.right, value); } }
		public Vector3 up { get { return rotation * Vector3.up; } set { rotation = Quaternion.FromToRotation(Vector3.up, value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } set { rotation = Quaternion.LookRotation(value); } }

		public Matrix4x4 localToWorldMatrix { get { return Matrix4x4.TRS(position, rotation, lossyScale); } }
		public Matrix4x4 worldToLocalMatrix { get { return localToWorldMatrix.inverse; } }

		public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
		public Vector3 TransformPoint(float x, float y, float z) { return TransformPoint(new Vector3(x, y, z)); }

		public Vector3 InverseTransformPoint(Vector3 p)
		{
			Vector3 s = lossyScale;
			Vector3 v = Quaternion.Inverse(rotation) * (p - position);
			return new Vector3(Div(v.x, s.x), Div(v.y, s.y), Div(v.z, s.z));
		}

		public Vector3 InverseTransformPoint(float x, float y, float z) { return InverseTransformPoint(new Vector3(x, y, z)); }
		public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
		public Vector3 InverseTransformDirection(Vector3 d) { return Quaternion.Inverse(rotation) * d; }
		public Vector3 TransformVector(Vector3 v) { return rotation * Vector3.Scale(lossyScale, v); }

		public void SetPositionAndRotation(Vector3 p, Quaternion r) { position = p; rotation = r; }

		public void Translate(Vector3 translation) { Translate(translation, Space.Self); }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z), Space.Self); }

		public void Translate(Vector3 translation, Space relativeTo)
		{
			position += relativeTo == Space.World ? translation : TransformDirection(translation);
		}

		public void Translate(Vector3 translation, Transform relativeTo)
		{
			position += relativeTo != null ? relativeTo.TransformDirection(translation) : translation;
		}

		public void Rotate(Vector3 eulers) { Rotate(eulers, Space.Self); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z), Space.Self); }
		public void Rotate(float x, float y, float z, Space relativeTo) { Rotate(new Vector3(x, y, z), relativeTo); }

		public void Rotate(Vector3 eulers, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler(eulers);
			if (relativeTo == Space.Self) localRotation = localRot * q;
			else rotation = q * rotation;
		}

		public void Rotate(Vector3 axis, float angle) { Rotate(axis, angle, Space.Self); }

		public void Rotate(Vector3 axis, float angle, Space relativeTo)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			if (relativeTo == Space.Self) localRotation = localRot * q;
			else rotation = q * rotation;
		}

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			position = point + q * (position - point);
			rotation = q * rotation;
		}

		public void LookAt(Transform target) { if (target != null) LookAt(target.position, Vector3.up); }
		public void LookAt(Transform target, Vector3 worldUp) { if (target != null) LookAt(target.position, worldUp); }
		public void LookAt(Vector3 worldPosition) { LookAt(worldPosition, Vector3.up); }

		public void LookAt(Vector3 worldPosition, Vector3 worldUp)
		{
			Vector3 dir = worldPosition - position;
			if (dir.sqrMagnitude > 0f) rotation = Quaternion.LookRotation(dir, worldUp);
		}

		/// <summary>Copies placement and layout state from the original (Instantiate).</summary>
		internal virtual void CopyPlacement(Transform from)
		{
			localPos = from.localPos;
			localRot = from.localRot;
			localScl = from.localScl;
		}
	}

	public enum Space { World = 0, Self = 1 }

	public sealed class RectTransform : Transform
	{
		public enum Edge { Left = 0, Right = 1, Top = 2, Bottom = 3 }
		public enum Axis { Horizontal = 0, Vertical = 1 }

		public delegate void ReapplyDrivenProperties(RectTransform driven);
		public static event ReapplyDrivenProperties reapplyDrivenProperties;

		private Vector2 min = new Vector2(0.5f, 0.5f), max = new Vector2(0.5f, 0.5f);
		private Vector2 anchored = Vector2.zero, size = new Vector2(100f, 100f), pivotPoint = new Vector2(0.5f, 0.5f);

		public RectTransform() { }

		public Vector2 anchorMin { get { return min; } set { min = value; } }
		public Vector2 anchorMax { get { return max; } set { max = value; } }
		public Vector2 pivot { get { return pivotPoint; } set { pivotPoint = value; } }
		public Vector2 sizeDelta { get { return size; } set { size = value; } }

		public Vector2 anchoredPosition
		{
			get { return anchored; }
			// Unlike Unity, localPosition is simply set to the anchored position, with no offset
			// from the anchor reference point in the parent rect; changing anchors, pivot or
			// sizeDelta here never moves localPosition, and setting localPosition directly does
			// not update anchoredPosition.
			set { anchored = value; localPosition = new Vector3(value.x, value.y, localPosition.z); }
		}

		public Vector3 anchoredPosition3D
		{
			get { return new Vector3(anchored.x, anchored.y, localPosition.z); }
			set { anchoredPosition = value; localPosition = value; }
		}

		private Vector2 ParentSize()
		{
			RectTransform p = RawParent as RectTransform;
			return p != null ? p.rect.size : Vector2.zero;
		}

		/// <summary>The rectangle in local space: anchors spread in the parent's size plus sizeDelta, placed by the pivot.</summary>
		public Rect rect
		{
			get
			{
				Vector2 ps = ParentSize();
				Vector2 s = new Vector2((max.x - min.x) * ps.x + size.x, (max.y - min.y) * ps.y + size.y);
				return new Rect(-pivotPoint.x * s.x, -pivotPoint.y * s.y, s.x, s.y);
			}
		}

		public Vector2 offsetMin
		{
			get { return anchored - Vector2.Scale(size, pivotPoint); }
			set
			{
				Vector2 offset = value - offsetMin;
				size -= offset;
				anchoredPosition = anchored + Vector2.Scale(offset, Vector2.one - pivotPoint);
			}
		}

		public Vector2 offsetMax
		{
			get { return anchored + Vector2.Scale(size, Vector2.one - pivotPoint); }
			set
			{
				Vector2 offset = value - offsetMax;
				size += offset;
				anchoredPosition = anchored + Vector2.Scale(offset, pivotPoint);
			}
		}

		public void SetSizeWithCurrentAnchors(Axis axis, float s)
		{
			Vector2 ps = ParentSize();
			int i = (int)axis;
			Vector2 d = size;
			d[i] = s - ps[i] * (max[i] - min[i]);
			size = d;
		}

		public void SetInsetAndSizeFromParentEdge(Edge edge, float inset, float s)
		{
			int axis = edge == Edge.Top || edge == Edge.Bottom ? 1 : 0;
			bool end = edge == Edge.Top || edge == Edge.Right;
			float anchor = end ? 1f : 0f;
			Vector2 a = min; a[axis] = anchor; min = a;
			a = max; a[axis] = anchor; max = a;
			Vector2 d = size; d[axis] = s; size = d;
			Vector2 p = anchored;
			p[axis] = end ? -inset - s * (1f - pivotPoint[axis]) : inset + s * pivotPoint[axis];
			anchoredPosition = p;
		}

		public void GetLocalCorners(Vector3[] fourCornersArray)
		{
			Rect r = rect;
			fourCornersArray[0] = new Vector3(r.xMin, r.yMin, 0f);
			fourCornersArray[1] = new Vector3(r.xMin, r.yMax, 0f);
			fourCornersArray[2] = new Vector3(r.xMax, r.yMax, 0f);
			fourCornersArray[3] = new Vector3(r.xMax, r.yMin, 0f);
		}

		public void GetWorldCorners(Vector3[] fourCornersArray)
		{
			GetLocalCorners(fourCornersArray);
			for (int i = 0; i < 4; i++) fourCornersArray[i] = TransformPoint(fourCornersArray[i]);
		}

		/// <summary>
		/// Empty here: rect and offsets are computed from held fields on each read, so there is
		/// nothing to refresh, whereas Unity recalculates the rect transform state when called.
		/// </summary>
		public void ForceUpdateRectTransforms() { }

		internal override void CopyPlacement(Transform from)
		{
			base.CopyPlacement(from);
			if (from is RectTransform r)
			{
				min = r.min; max = r.max; anchored = r.anchored; size = r.size; pivotPoint = r.pivotPoint;
			}
		}
	}
}
