// Stand-in for the Unity engine: physics (rays against collider boxes), animation, audio, particles,
// navigation, input, screen and device information. Plain state holders: nothing plays (an
// AudioSource logs what it would play), moves by itself or reads a device.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	// --- physics ---

	public struct Ray
	{
		private Vector3 o, d;
		public Ray(Vector3 origin, Vector3 direction) { o = origin; d = direction.normalized; }
		public Vector3 origin { get { return o; } set { o = value; } }
		public Vector3 direction { get { return d; } set { d = value.normalized; } }
		public Vector3 GetPoint(float distance) { return o + d * distance; }
		public override string ToString() { return "Origin: " + o + ", Dir: " + d; }
	}

	public struct RaycastHit
	{
		internal Collider hitCollider;
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		public Collider collider { get { return hitCollider; } }
		public Transform transform { get { return hitCollider != null ? hitCollider.transform : null; } }
		public Rigidbody rigidbody { get { return hitCollider != null ? hitCollider.attachedRigidbody : null; } }
	}

	public struct Plane
	{
		private Vector3 n;
		private float d;

		public Plane(Vector3 inNormal, Vector3 inPoint) { n = inNormal.normalized; d = -Vector3.Dot(n, inPoint); }
		public Plane(Vector3 inNormal, float d) { n = inNormal.normalized; this.d = d; }
		public Plane(Vector3 a, Vector3 b, Vector3 c) { n = Vector3.Cross(b - a, c - a).normalized; d = -Vector3.Dot(n, a); }

		public Vector3 normal { get { return n; } set { n = value; } }
		public float distance { get { return d; } set { d = value; } }
		public float GetDistanceToPoint(Vector3 point) { return Vector3.Dot(n, point) + d; }
		public bool GetSide(Vector3 point) { return GetDistanceToPoint(point) > 0f; }
		public Vector3 ClosestPointOnPlane(Vector3 point) { return point - n * GetDistanceToPoint(point); }

		/// <summary>Distance along the ray to the plane; false if parallel or behind (enter is then negative or 0).</summary>
		public bool Raycast(Ray ray, out float enter)
		{
			float vdot = Vector3.Dot(ray.direction, n);
			float ndot = -Vector3.Dot(ray.origin, n) - d;
			if (Mathf.Approximately(vdot, 0f)) { enter = 0f; return false; }
			enter = ndot / vdot;
			return enter > 0f;
		}
	}

	[Serializable]
	public struct Bounds
	{
		private Vector3 m_Center, m_Extents;

		public Bounds(Vector3 center, Vector3 size) { m_Center = center; m_Extents = size * 0.5f; }

		public Vector3 center { get { return m_Center; } set { m_Center = value; } }
		public Vector3 size { get { return m_Extents * 2f; } set { m_Extents = value * 0.5f; } }
		public Vector3 extents { get { return m_Extents; } set { m_Extents = value; } }
		public Vector3 min { get { return m_Center - m_Extents; } set { SetMinMax(value, max); } }
		public Vector3 max { get { return m_Center + m_Extents; } set { SetMinMax(min, value); } }

		public void SetMinMax(Vector3 min, Vector3 max) { m_Extents = (max - min) * 0.5f; m_Center = min + m_Extents; }
		public void Encapsulate(Vector3 point) { SetMinMax(Vector3.Min(min, point), Vector3.Max(max, point)); }
		public void Encapsulate(Bounds bounds) { Encapsulate(bounds.min); Encapsulate(bounds.max); }
		public void Expand(float amount) { m_Extents += new Vector3(amount, amount, amount) * 0.5f; }

		public bool Contains(Vector3 p)
		{
			Vector3 a = min, b = max;
			return p.x >= a.x && p.x <= b.x && p.y >= a.y && p.y <= b.y && p.z >= a.z && p.z <= b.z;
		}

		public bool Intersects(Bounds o)
		{
			return min.x <= o.max.x && max.x >= o.min.x && min.y <= o.max.y && max.y >= o.min.y && min.z <= o.max.z && max.z >= o.min.z;
		}

		/// <summary>Slab test: distance along the ray to the box, if hit.</summary>
		public bool IntersectRay(Ray ray, out float distance)
		{
			float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
			Vector3 a = min, b = max;
			for (int i = 0; i < 3; i++)
			{
				float o = ray.origin[i], dir = ray.direction[i];
				if (Math.Abs(dir) < 1e-8f)
				{
					if (o < a[i] || o > b[i]) { distance = 0f; return false; }
					continue;
				}
				float t1 = (a[i] - o) / dir, t2 = (b[i] - o) / dir;
				if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
				tmin = Math.Max(tmin, t1);
				tmax = Math.Min(tmax, t2);
			}
			distance = tmin >= 0f ? tmin : tmax;
			return tmax >= Math.Max(tmin, 0f);
		}

		public bool IntersectRay(Ray ray) { return IntersectRay(ray, out _); }
		public override string ToString() { return "Center: " + m_Center + ", Extents: " + m_Extents; }
	}

	[Serializable]
	public struct LayerMask
	{
		// The engine's built-in layers, then the project's own from 8 (the castle's panning area).
		private static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "LocationPanningArea" };
		[SerializeField] private int m_Mask;

		public int value { get { return m_Mask; } set { m_Mask = value; } }

		public static implicit operator int(LayerMask mask) { return mask.m_Mask; }
		public static implicit operator LayerMask(int intVal) { return new LayerMask { m_Mask = intVal }; }

		public static int NameToLayer(string layerName) { return Array.IndexOf(names, layerName); }
		public static string LayerToName(int layer) { return layer >= 0 && layer < names.Length ? names[layer] : ""; }

		public static int GetMask(params string[] layerNames)
		{
			int mask = 0;
			foreach (string n in layerNames) { int l = NameToLayer(n); if (l >= 0) mask |= 1 << l; }
			return mask;
		}
	}

	public enum QueryTriggerInteraction { UseGlobal, Ignore, Collide }
	public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		public Rigidbody attachedRigidbody { get { return GetComponentInParent<Rigidbody>(); } }
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

		public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			if (!enabled || !bounds.IntersectRay(ray, out float d) || d > maxDistance) return false;
			// The hit lies on the collider's axis-aligned world box, not its true shape, so
			// spheres, rotated boxes and meshes are hit where their box is. The normal is the
			// reversed ray direction rather than the surface normal that Unity reports.
			hitInfo = new RaycastHit { hitCollider = this, distance = d, point = ray.GetPoint(d), normal = -ray.direction };
			return true;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
		public override Bounds bounds { get { return new Bounds(transform.TransformPoint(center), Vector3.Scale(size, transform.lossyScale)); } }
	}

	public class SphereCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		public override Bounds bounds { get { float r = radius * 2f * Math.Max(transform.lossyScale.x, Math.Max(transform.lossyScale.y, transform.lossyScale.z)); return new Bounds(transform.TransformPoint(center), new Vector3(r, r, r)); } }
	}

	public class MeshCollider : Collider
	{
		public Mesh sharedMesh { get; set; }
		public bool convex { get; set; }
		public override Bounds bounds
		{
			get
			{
				if (sharedMesh == null || sharedMesh.vertexCount == 0) return base.bounds;
				Bounds b = new Bounds(transform.TransformPoint(sharedMesh.vertices[0]), Vector3.zero);
				foreach (Vector3 v in sharedMesh.vertices) b.Encapsulate(transform.TransformPoint(v));
				return b;
			}
		}
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public float mass { get; set; } = 1f;
		public bool isKinematic { get; set; }
		public bool useGravity { get; set; } = true;
		/// <summary>
		/// Forces are dropped: velocity never changes and nothing moves, while Unity applies the
		/// force in its physics step.
		/// </summary>
		public void AddForce(Vector3 force) { }
		public void AddForce(Vector3 force, ForceMode mode) { }
		public void MovePosition(Vector3 position) { transform.position = position; }
		public void MoveRotation(Quaternion rot) { transform.rotation = rot; }
	}

	/// <summary>Rays against the boxes of the active colliders (there is no physics simulation).</summary>
	public static class Physics
	{
		public const int DefaultRaycastLayers = -5;
		public const int AllLayers = -1;
		public const int IgnoreRaycastLayer = 4;

		public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

		public static RaycastHit[] RaycastAll(Ray ray) { return RaycastAll(ray, float.PositiveInfinity, DefaultRaycastLayers); }
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance) { return RaycastAll(ray, maxDistance, DefaultRaycastLayers); }

		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
		{
			List<RaycastHit> hits = new List<RaycastHit>();
			foreach (Object o in Registry.FindAll(typeof(Collider)))
			{
				Collider c = (Collider)o;
				if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
				if (c.Raycast(ray, out RaycastHit hit, maxDistance)) hits.Add(hit);
			}
			return hits.ToArray();
		}

		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			return RaycastAll(new Ray(origin, direction), maxDistance, layerMask);
		}

		public static bool Raycast(Ray ray) { return Raycast(ray, out _, float.PositiveInfinity, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, float maxDistance) { return Raycast(ray, out _, maxDistance, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, float maxDistance, int layerMask) { return Raycast(ray, out _, maxDistance, layerMask); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) { return Raycast(ray, out hitInfo, float.PositiveInfinity, DefaultRaycastLayers); }
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { return Raycast(ray, out hitInfo, maxDistance, DefaultRaycastLayers); }

		/// <summary>The nearest hit.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = default(RaycastHit);
			bool found = false;
			foreach (RaycastHit h in RaycastAll(ray, maxDistance, layerMask))
				if (!found || h.distance < hitInfo.distance) { hitInfo = h; found = true; }
			return found;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			return Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask);
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			return Raycast(new Ray(origin, direction), out _, maxDistance, layerMask);
		}
	}

	// --- animation ---

	public enum WrapMode { Once = 1, Loop = 2, PingPong = 4, Default = 0, ClampForever = 8, Clamp = 1 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
	public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }
	public enum AnimationBlendMode { Blend, Additive }

	public sealed class AnimationClip : Object
	{
		public float length { get; set; }
		public float frameRate { get; set; } = 60f;
		public WrapMode wrapMode { get; set; }
		public bool legacy { get; set; }
		public bool isLooping { get { return wrapMode == WrapMode.Loop; } }
		public void SetCurve(string relativePath, Type type, string propertyName, AnimationCurve curve) { }
	}

	/// <summary>The playback state of one clip of an Animation (held; nothing advances it).</summary>
	public sealed class AnimationState
	{
		internal AnimationState(string name, AnimationClip clip) { this.name = name; this.clip = clip; }
		public string name { get; set; }
		public AnimationClip clip { get; private set; }
		public bool enabled { get; set; }
		public float weight { get; set; }
		public WrapMode wrapMode { get; set; }
		public float time { get; set; }
		public float normalizedTime { get { return length > 0f ? time / length : 0f; } set { time = value * length; } }
		public float speed { get; set; } = 1f;
		public float normalizedSpeed { get { return length > 0f ? speed / length : 0f; } set { speed = value * length; } }
		public float length { get { return clip != null ? clip.length : 0f; } }
		public int layer { get; set; }
		public AnimationBlendMode blendMode { get; set; }
	}

	/// <summary>Legacy animation: named states; a state is created for a name on first use.</summary>
	public sealed class Animation : Behaviour, IEnumerable
	{
		private readonly List<AnimationState> states = new List<AnimationState>();
		private AnimationClip defaultClip;

		public AnimationClip clip { get { return defaultClip ?? (defaultClip = new AnimationClip { RawName = "Default" }); } set { defaultClip = value; } }
		public bool playAutomatically { get; set; } = true;
		public WrapMode wrapMode { get; set; }
		public bool animatePhysics { get; set; }

		public AnimationState this[string name]
		{
			get
			{
				AnimationState s = states.Find(x => x.name == name);
				// An unknown name gets a new state with an empty clip instead of null as in Unity,
				// so Play on any name succeeds and returns true.
				if (s == null) { s = new AnimationState(name, new AnimationClip { RawName = name }); states.Add(s); }
				return s;
			}
		}

		public bool isPlaying { get { return states.Exists(s => s.enabled); } }
		public bool IsPlaying(string name) { AnimationState s = states.Find(x => x.name == name); return s != null && s.enabled; }

		public bool Play() { return Play(clip.name); }
		public bool Play(PlayMode mode) { return Play(); }
		public bool Play(string animation) { return Play(animation, PlayMode.StopSameLayer); }

		public bool Play(string animation, PlayMode mode)
		{
			AnimationState target = this[animation];
			foreach (AnimationState s in states)
				if (s != target && (mode == PlayMode.StopAll || s.layer == target.layer)) s.enabled = false;
			target.enabled = true;
			target.time = 0f;
			target.weight = 1f;
			return true;
		}

		public void CrossFade(string animation) { Play(animation); }
		/// <summary>
		/// The fade length is ignored: the target starts at full weight at once, and the other
		/// states on its layer stop at once.
		/// </summary>
		public void CrossFade(string animation, float fadeLength) { Play(animation); }
		public void CrossFade(string animation, float fadeLength, PlayMode mode) { Play(animation, mode); }
		public void Blend(string animation, float targetWeight = 1f, float fadeLength = 0.3f) { AnimationState s = this[animation]; s.enabled = true; s.weight = targetWeight; }
		public AnimationState PlayQueued(string animation, QueueMode queue = QueueMode.CompleteOthers, PlayMode mode = PlayMode.StopSameLayer) { Play(animation, mode); return this[animation]; }
		public void Stop() { foreach (AnimationState s in states) { s.enabled = false; s.time = 0f; } }
		public void Stop(string name) { AnimationState s = this[name]; s.enabled = false; s.time = 0f; }
		public void Rewind() { foreach (AnimationState s in states) s.time = 0f; }
		public void Rewind(string name) { this[name].time = 0f; }
		/// <summary>
		/// Sample does nothing here; Unity writes the current state of every enabled clip to the
		/// objects it animates.
		/// </summary>
		public void Sample() { }
		public void AddClip(AnimationClip clip, string newName) { states.RemoveAll(x => x.name == newName); states.Add(new AnimationState(newName, clip)); }
		public void RemoveClip(string clipName) { states.RemoveAll(x => x.name == clipName); }
		public AnimationClip GetClip(string name) { AnimationState s = states.Find(x => x.name == name); return s?.clip; }
		public int GetClipCount() { return states.Count; }
		public IEnumerator GetEnumerator() { return states.ToArray().GetEnumerator(); }
	}

	[Serializable]
	public struct Keyframe
	{
		public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = 0f; outTangent = 0f; }
		public Keyframe(float time, float value, float inTangent, float outTangent) { this.time = time; this.value = value; this.inTangent = inTangent; this.outTangent = outTangent; }
		public float time { get; set; }
		public float value { get; set; }
		public float inTangent { get; set; }
		public float outTangent { get; set; }
	}

	/// <summary>A curve through keyframes, evaluated as cubic Hermite segments with the key tangents.</summary>
	[Serializable]
	public class AnimationCurve
	{
		[SerializeField] private Keyframe[] m_Keys;

		public AnimationCurve() { m_Keys = new Keyframe[0]; }
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }

		public Keyframe[] keys
		{
			get { return (Keyframe[])m_Keys.Clone(); }
			set { m_Keys = (Keyframe[])(value ?? new Keyframe[0]).Clone(); Array.Sort(m_Keys, (a, b) => a.time.CompareTo(b.time)); }
		}

		public int length { get { return m_Keys.Length; } }
		public Keyframe this[int index] { get { return m_Keys[index]; } }
		public WrapMode preWrapMode { get; set; }
		public WrapMode postWrapMode { get; set; }

		public float Evaluate(float time)
		{
			if (m_Keys.Length == 0) return 0f;
			// preWrapMode and postWrapMode are ignored, so times outside the keys always clamp to
			// the end values. Unity loops or ping-pongs there when those modes are set.
			if (time <= m_Keys[0].time) return m_Keys[0].value;
			Keyframe last = m_Keys[m_Keys.Length - 1];
			if (time >= last.time) return last.value;
			for (int i = 0; i < m_Keys.Length - 1; i++)
			{
				Keyframe a = m_Keys[i], b = m_Keys[i + 1];
				if (time > b.time) continue;
				float dt = b.time - a.time;
				if (dt <= 0f) return b.value;
				float t = (time - a.time) / dt, t2 = t * t, t3 = t2 * t;
				return (2f * t3 - 3f * t2 + 1f) * a.value + (t3 - 2f * t2 + t) * dt * a.outTangent
					+ (-2f * t3 + 3f * t2) * b.value + (t3 - t2) * dt * b.inTangent;
			}
			return last.value;
		}

		public int AddKey(float time, float value) { return AddKey(new Keyframe(time, value)); }

		public int AddKey(Keyframe key)
		{
			List<Keyframe> list = new List<Keyframe>(m_Keys);
			if (list.Exists(k => k.time == key.time)) return -1;
			list.Add(key);
			keys = list.ToArray();
			return Array.FindIndex(m_Keys, k => k.time == key.time);
		}

		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			float tangent = (valueEnd - valueStart) / (timeEnd - timeStart);
			return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, tangent), new Keyframe(timeEnd, valueEnd, tangent, 0f));
		}

		public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			return new AnimationCurve(new Keyframe(timeStart, valueStart, 0f, 0f), new Keyframe(timeEnd, valueEnd, 0f, 0f));
		}
	}

	public struct AnimatorStateInfo
	{
		internal int nameHash;
		public float normalizedTime { get; internal set; }
		public float length { get; internal set; }
		public float speed { get { return 1f; } }
		public bool loop { get; internal set; }
		public int shortNameHash { get { return nameHash; } }
		public int fullPathHash { get { return nameHash; } }
		public bool IsName(string name) { return Animator.StringToHash(name) == nameHash; }
		public bool IsTag(string tag) { return false; }
	}

	public class RuntimeAnimatorController : Object
	{
		public AnimationClip[] animationClips { get { return new AnimationClip[0]; } }
	}

	/// <summary>Holds its parameters and the last state played; state machines do not run.</summary>
	public class Animator : Behaviour
	{
		private readonly Dictionary<int, object> parameters = new Dictionary<int, object>();
		private int stateHash;

		public static int StringToHash(string name)
		{
			unchecked
			{
				uint h = 2166136261u;
				foreach (char c in name ?? "") { h ^= c; h *= 16777619u; }
				return (int)h;
			}
		}

		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
		public bool isInitialized { get { return gameObject.activeInHierarchy; } }
		public bool applyRootMotion { get; set; }
		public float speed { get; set; } = 1f;
		public int layerCount { get { return 1; } }
		public bool hasBoundPlayables { get { return runtimeAnimatorController != null; } }

		public void SetBool(string name, bool value) { parameters[StringToHash(name)] = value; }
		public void SetBool(int id, bool value) { parameters[id] = value; }
		public bool GetBool(string name) { return GetBool(StringToHash(name)); }
		public bool GetBool(int id) { return parameters.TryGetValue(id, out object v) && v is bool b && b; }
		public void SetFloat(string name, float value) { parameters[StringToHash(name)] = value; }
		public void SetFloat(int id, float value) { parameters[id] = value; }
		public void SetFloat(string name, float value, float dampTime, float deltaTime) { SetFloat(name, value); }
		public float GetFloat(string name) { return GetFloat(StringToHash(name)); }
		public float GetFloat(int id) { return parameters.TryGetValue(id, out object v) && v is float f ? f : 0f; }
		public void SetInteger(string name, int value) { parameters[StringToHash(name)] = value; }
		public void SetInteger(int id, int value) { parameters[id] = value; }
		public int GetInteger(string name) { return GetInteger(StringToHash(name)); }
		public int GetInteger(int id) { return parameters.TryGetValue(id, out object v) && v is int i ? i : 0; }
		/// <summary>
		/// A trigger here stays true until ResetTrigger or Rebind, because no transition runs to
		/// consume it as in Unity. GetBool also reads it as true.
		/// </summary>
		public void SetTrigger(string name) { parameters[StringToHash(name)] = true; }
		public void SetTrigger(int id) { parameters[id] = true; }
		public void ResetTrigger(string name) { parameters.Remove(StringToHash(name)); }
		public void ResetTrigger(int id) { parameters.Remove(id); }
		public void Play(string stateName) { Play(StringToHash(stateName), -1, 0f); }
		public void Play(string stateName, int layer) { Play(StringToHash(stateName), layer, 0f); }
		public void Play(string stateName, int layer, float normalizedTime) { Play(StringToHash(stateName), layer, normalizedTime); }
		/// <summary>
		/// The layer and normalizedTime are dropped: only the hash is kept, and
		/// GetCurrentAnimatorStateInfo then reports a normalizedTime and length of 0.
		/// </summary>
		public void Play(int stateNameHash, int layer = -1, float normalizedTime = 0f) { stateHash = stateNameHash; }
		public void CrossFade(string stateName, float transitionDuration) { Play(stateName); }
		public void CrossFade(string stateName, float transitionDuration, int layer) { Play(stateName); }
		public void Rebind() { parameters.Clear(); stateHash = 0; }
		public void Update(float deltaTime) { }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { nameHash = stateHash }; }
		public bool IsInTransition(int layerIndex) { return false; }
	}

	public abstract class StateMachineBehaviour : ScriptableObject
	{
		public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateMove(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateIK(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
		public virtual void OnStateMachineEnter(Animator animator, int stateMachinePathHash) { }
		public virtual void OnStateMachineExit(Animator animator, int stateMachinePathHash) { }
	}

	// --- audio ---

	public enum AudioDataLoadState { Unloaded, Loading, Loaded, Failed }

	public sealed class AudioClip : Object
	{
		public float length { get; set; }
		public int samples { get; set; }
		public int channels { get; set; } = 1;
		public int frequency { get; set; } = 44100;
		public AudioDataLoadState loadState { get { return AudioDataLoadState.Loaded; } }
		public bool LoadAudioData() { return true; }
		public bool UnloadAudioData() { return true; }
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream) { return new AudioClip { RawName = name, samples = lengthSamples, channels = channels, frequency = frequency, length = frequency > 0 ? (float)lengthSamples / frequency : 0f }; }
	}

	/// <summary>Plays nothing: Play marks it playing; a clip that is not looping stops when its length has passed.</summary>
	public sealed class AudioSource : Behaviour
	{
		private bool playing;
		private float startedAt;

		public AudioClip clip { get; set; }
		public Audio.AudioMixerGroup outputAudioMixerGroup { get; set; }
		public bool loop { get; set; }
		public bool mute { get; set; }
		public bool playOnAwake { get; set; } = true;
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public float time { get { return playing ? Time.time - startedAt : 0f; } set { startedAt = Time.time - value; } }
		public float spatialBlend { get; set; }
		public int priority { get; set; } = 128;
		public bool ignoreListenerPause { get; set; }

		public bool isPlaying
		{
			get
			{
				if (playing && !loop && clip != null && Time.time - startedAt >= clip.length) playing = false;
				return playing;
			}
		}

		/// <summary>Nothing is heard: what would play is logged.</summary>
		public void Play()
		{
			playing = true;
			startedAt = Time.time;
			Debug.Log("AudioSource: plays " + (clip != null ? clip.name : "no clip") + (outputAudioMixerGroup != null ? " in " + outputAudioMixerGroup.name : "") + (loop ? ", looping" : ""));
		}

		public void Play(ulong delay) { Play(); }
		/// <summary>
		/// The delay is ignored and play starts at once. In Unity the clip begins after the delay.
		/// </summary>
		public void PlayDelayed(float delay) { Play(); }
		/// <summary>
		/// Does nothing and leaves isPlaying unchanged, while Unity plays the clip once alongside
		/// the source's current clip.
		/// </summary>
		public void PlayOneShot(AudioClip clip) { }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
		public void Stop() { playing = false; }
		public void Pause() { playing = false; }
		public void UnPause() { playing = true; }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { }
	}

	public sealed class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
		public static bool pause { get; set; }
	}

	// --- particles and navigation ---

	public sealed class ParticleSystem : Component
	{
		private bool playing;
		public bool isPlaying { get { return playing; } }
		public bool isPaused { get; private set; }
		public bool isStopped { get { return !playing && !isPaused; } }
		public bool isEmitting { get { return playing; } }
		/// <summary>
		/// Particles never exist: the count is always 0 and Emit and Simulate do nothing. duration
		/// is fixed at 5 seconds whatever is set.
		/// </summary>
		public int particleCount { get { return 0; } }
		public float time { get; set; }
		public float emissionRate { get; set; } = 10f;
		public bool loop { get; set; } = true;
		public float startDelay { get; set; }
		public float duration { get { return 5f; } }
		public float playbackSpeed { get; set; } = 1f;
		public Color startColor { get; set; } = Color.white;
		public float startSize { get; set; } = 1f;
		public float startLifetime { get; set; } = 5f;
		public float startSpeed { get; set; } = 5f;
		public void Play() { Play(true); }
		public void Play(bool withChildren) { playing = true; isPaused = false; }
		public void Stop() { Stop(true); }
		public void Stop(bool withChildren) { playing = false; isPaused = false; }
		public void Pause() { Pause(true); }
		public void Pause(bool withChildren) { if (playing) { playing = false; isPaused = true; } }
		public void Clear() { }
		public void Clear(bool withChildren) { }
		public void Simulate(float t) { }
		public void Emit(int count) { }
		public bool IsAlive() { return playing; }
		public bool IsAlive(bool withChildren) { return playing; }
	}

	public enum NavMeshPathStatus { PathComplete = 0, PathPartial = 1, PathInvalid = 2 }

	/// <summary>Holds its carving settings; with no navigation mesh there is nothing to carve.</summary>
	public sealed class NavMeshObstacle : Behaviour
	{
		public bool carving { get; set; }
		public bool carveOnlyStationary { get; set; }
	}

	/// <summary>Holds its destination; with no navigation mesh there is no path to walk.</summary>
	public sealed class NavMeshAgent : Behaviour
	{
		public Vector3 destination { get; set; }
		public float speed { get; set; } = 3.5f;
		public float angularSpeed { get; set; } = 120f;
		public float acceleration { get; set; } = 8f;
		public float stoppingDistance { get; set; }
		public bool isStopped { get; set; }
		public bool autoBraking { get; set; } = true;
		public bool updateRotation { get; set; } = true;
		public bool updatePosition { get; set; } = true;
		public bool hasPath { get; private set; }
		public bool pathPending { get { return false; } }
		public bool isOnNavMesh { get { return false; } }
		public NavMeshPathStatus pathStatus { get; private set; } = NavMeshPathStatus.PathInvalid;
		public float remainingDistance { get { return hasPath ? Vector3.Distance(transform.position, destination) : float.PositiveInfinity; } }
		public Vector3 velocity { get; set; }

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			Debug.LogError("\"SetDestination\" can only be called on an active agent that has been placed on a NavMesh.");
			return false;
		}

		public void ResetPath() { hasPath = false; pathStatus = NavMeshPathStatus.PathInvalid; }
		public void Stop() { isStopped = true; }
		public void Resume() { isStopped = false; }
		/// <summary>
		/// The transform moves, but false is still returned, where Unity returns true once the
		/// agent is placed on a NavMesh.
		/// </summary>
		public bool Warp(Vector3 newPosition) { transform.position = newPosition; return false; }
	}

	// --- input, screen, device ---

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		Delete = 127, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
		F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
		RightShift = 303, LeftShift = 304, RightControl = 305, LeftControl = 306, RightAlt = 307, LeftAlt = 308,
		Mouse0 = 323, Mouse1 = 324, Mouse2 = 325
	}

	/// <summary>No touch, mouse or axis input; a key is down for the one frame after the host presses it (a device button).</summary>
	public static class Input
	{
		private static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		private static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

		/// <summary>The host presses a key: it is down (and up) in the next frame only.</summary>
		public static void PressKey(KeyCode key) { lock (pressed) pressed.Add(key); }

		internal static void NextFrame()
		{
			down.Clear();
			lock (pressed) { down.UnionWith(pressed); pressed.Clear(); }
		}

		public static Vector3 mousePosition { get { return Vector3.zero; } }
		public static Vector2 mouseScrollDelta { get { return Vector2.zero; } }
		public static bool anyKey { get { return false; } }
		public static bool anyKeyDown { get { return false; } }
		public static string inputString { get { return ""; } }
		public static int touchCount { get { return 0; } }
		public static Touch[] touches { get { return new Touch[0]; } }
		public static bool touchSupported { get { return false; } }
		public static bool multiTouchEnabled { get; set; } = true;
		public static bool mousePresent { get { return false; } }
		public static Vector3 acceleration { get { return Vector3.zero; } }
		public static Touch GetTouch(int index) { throw new ArgumentException("Index out of bounds."); }
		/// <summary>
		/// Held keys are never reported, so GetKey stays false even in the frame where GetKeyDown
		/// is true. In Unity, GetKey is true for every frame the key is held, the first one
		/// included.
		/// </summary>
		public static bool GetKey(KeyCode key) { return false; }
		public static bool GetKey(string name) { return false; }
		public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }
		public static bool GetKeyDown(string name) { return false; }
		/// <summary>
		/// Releases are never reported, even for a key the host pressed, unlike Unity, where
		/// GetKeyUp is true in the frame the key is let go.
		/// </summary>
		public static bool GetKeyUp(KeyCode key) { return false; }
		public static bool GetKeyUp(string name) { return false; }
		public static bool GetMouseButton(int button) { return false; }
		public static bool GetMouseButtonDown(int button) { return false; }
		public static bool GetMouseButtonUp(int button) { return false; }
		public static bool GetButton(string buttonName) { return false; }
		public static bool GetButtonDown(string buttonName) { return false; }
		public static bool GetButtonUp(string buttonName) { return false; }
		public static float GetAxis(string axisName) { return 0f; }
		public static float GetAxisRaw(string axisName) { return 0f; }
	}

	public enum ScreenOrientation { Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5, Landscape = 3 }
	public enum DeviceOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, FaceUp, FaceDown }

	public struct Resolution
	{
		public int width { get; set; }
		public int height { get; set; }
		public int refreshRate { get; set; }
	}

	/// <summary>A fixed window size (1280x720, 96 dpi) unless set.</summary>
	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
		public static float dpi { get; set; } = 96f;
		public static bool fullScreen { get; set; }
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
		public static bool autorotateToPortrait { get; set; }
		public static bool autorotateToPortraitUpsideDown { get; set; }
		public static bool autorotateToLandscapeLeft { get; set; } = true;
		public static bool autorotateToLandscapeRight { get; set; } = true;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
		public static Resolution currentResolution { get { return new Resolution { width = width, height = height, refreshRate = 60 }; } }
		public static Resolution[] resolutions { get { return new[] { currentResolution }; } }
		public static Rect safeArea { get { return new Rect(0f, 0f, width, height); } }
		public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public static class SystemInfo
	{
		public static string deviceModel { get { return "PC"; } }
		public static string deviceName { get { return Environment.MachineName; } }
		public static string deviceUniqueIdentifier
		{
			get
			{
				// The id is the SHA-1 of the machine and user names. It is stable for that pair
				// but is not the identifier Unity would give on the same device.
				byte[] hash = System.Security.Cryptography.SHA1.HashData(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
				return Convert.ToHexString(hash).ToLowerInvariant();
			}
		}
		public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
		public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
		public static int processorCount { get { return Environment.ProcessorCount; } }
		public static string processorType { get { return System.Runtime.InteropServices.RuntimeInformation.ProcessArchitecture.ToString(); } }
		public static string graphicsDeviceName { get { return "Null Device"; } }
		public static string graphicsDeviceVendor { get { return "None"; } }
		public static string graphicsDeviceVersion { get { return "NULL 1.0"; } }
		public static int graphicsMemorySize { get { return 0; } }
		public static int maxTextureSize { get { return 8192; } }
		public static bool supportsImageEffects { get { return false; } }
		/// <summary>
		/// Every format is reported as supported, while Unity answers from the graphics device.
		/// </summary>
		public static bool SupportsTextureFormat(TextureFormat format) { return true; }
		public static bool SupportsRenderTextureFormat(RenderTextureFormat format) { return true; }
	}

	/// <summary>Memory figures from the .NET runtime.</summary>
	public static class Profiler
	{
		public static bool enabled { get; set; }
		public static long GetMonoHeapSize() { return GC.GetGCMemoryInfo().HeapSizeBytes; }
		public static long GetMonoUsedSize() { return GC.GetTotalMemory(false); }
		public static long GetTotalAllocatedMemory() { return GC.GetTotalMemory(false); }
		public static void BeginSample(string name) { }
		public static void EndSample() { }
	}

	/// <summary>The asset bundle cache: nothing is cached (no downloads happen).</summary>
	public static class Caching
	{
		public static long maximumAvailableDiskSpace { get; set; } = 4L * 1024 * 1024 * 1024;
		public static long spaceFree { get { return maximumAvailableDiskSpace; } }
		public static long spaceOccupied { get { return 0; } }
		public static bool ready { get { return true; } }
		public static bool enabled { get; set; } = true;
		public static bool CleanCache() { return true; }
		public static bool IsVersionCached(string url, int version) { return false; }
	}

	/// <summary>Editor drawing aids: the colour is held, nothing is drawn.</summary>
	public static class Gizmos
	{
		public static Color color { get; set; } = Color.white;
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static void DrawLine(Vector3 from, Vector3 to) { }
		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
		public static void DrawCube(Vector3 center, Vector3 size) { }
		public static void DrawWireCube(Vector3 center, Vector3 size) { }
		public static void DrawRay(Vector3 from, Vector3 direction) { }
		public static void DrawRay(Ray r) { }
		public static void DrawIcon(Vector3 center, string name) { }
	}

	// --- platform bridges ---

	/// <summary>
	/// There is no Java VM. The one Java class the code asks for, java.util.Locale, answers from the
	/// .NET culture of this process (getDefault, getLanguage, getISO3Language, getCountry); any
	/// other class or method fails as a missing JNI class or method does.
	/// </summary>
	public class AndroidJavaObject : IDisposable
	{
		private readonly string className;
		private readonly System.Globalization.CultureInfo locale;

		/// <summary>
		/// The arguments are ignored, so a Locale built with a language or country still answers
		/// from this process's current culture.
		/// </summary>
		public AndroidJavaObject(string className, params object[] args) : this(className, (System.Globalization.CultureInfo)null) { }

		internal AndroidJavaObject(string className, System.Globalization.CultureInfo locale)
		{
			if (className != "java.util.Locale")
				throw new Exception("JNI: Unknown class '" + className + "' (no Java VM on this platform)");
			this.className = className;
			this.locale = locale;
		}

		private System.Globalization.CultureInfo Culture
		{
			get
			{
				System.Globalization.CultureInfo c = locale ?? System.Globalization.CultureInfo.CurrentCulture;
				// A culture with an empty name, the invariant one, answers as English.
				return string.IsNullOrEmpty(c.Name) ? new System.Globalization.CultureInfo("en") : c;
			}
		}

		private object Invoke(string methodName, bool isStatic)
		{
			if (isStatic && methodName == "getDefault") return new AndroidJavaObject(className, System.Globalization.CultureInfo.CurrentCulture);
			if (!isStatic && methodName == "getLanguage") return Culture.TwoLetterISOLanguageName;
			if (!isStatic && methodName == "getISO3Language") return Culture.ThreeLetterISOLanguageName;
			if (!isStatic && methodName == "getCountry")
			{
				System.Globalization.CultureInfo c = Culture;
				return c.IsNeutralCulture ? "" : new System.Globalization.RegionInfo(c.Name).TwoLetterISORegionName;
			}
			throw new Exception("JNI: Unable to find method '" + methodName + "' in " + className);
		}

		public void Call(string methodName, params object[] args) { Invoke(methodName, false); }
		public ReturnType Call<ReturnType>(string methodName, params object[] args) { return (ReturnType)Invoke(methodName, false); }
		public void CallStatic(string methodName, params object[] args) { Invoke(methodName, true); }
		public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) { return (ReturnType)Invoke(methodName, true); }
		public FieldType Get<FieldType>(string fieldName) { throw new Exception("JNI: Unable to find field '" + fieldName + "' in " + className); }
		public FieldType GetStatic<FieldType>(string fieldName) { throw new Exception("JNI: Unable to find field '" + fieldName + "' in " + className); }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className, (System.Globalization.CultureInfo)null) { }
	}
}

namespace UnityEngine.Audio
{
	/// <summary>Holds its exposed parameters and its groups (as a scene gives them); nothing is mixed.</summary>
	public class AudioMixer : Object
	{
		private readonly Dictionary<string, float> parameters = new Dictionary<string, float>();
		/// <summary>The groups' paths ("Master", "Master/Music"); a group is named after the last part.</summary>
		private string[] groups = new string[0];
		private AudioMixerGroup[] groupObjects;
		public AudioMixerGroup outputAudioMixerGroup { get; set; }
		/// <summary>
		/// Any name is accepted and true is returned. Unity returns false for a name the mixer does
		/// not expose.
		/// </summary>
		public bool SetFloat(string name, float value) { parameters[name] = value; return true; }
		public bool GetFloat(string name, out float value) { return parameters.TryGetValue(name, out value); }
		public bool ClearFloat(string name) { return parameters.Remove(name); }
		/// <summary>The groups whose path contains the sub-path.</summary>
		public AudioMixerGroup[] FindMatchingGroups(string subPath)
		{
			if (groupObjects == null || groupObjects.Length != groups.Length)
				groupObjects = Array.ConvertAll(groups, path => new AudioMixerGroup { RawName = path.Substring(path.LastIndexOf('/') + 1), audioMixer = this });
			List<AudioMixerGroup> found = new List<AudioMixerGroup>();
			for (int i = 0; i < groups.Length; i++)
				if (groups[i].Contains(subPath)) found.Add(groupObjects[i]);
			return found.ToArray();
		}
		/// <summary>
		/// A new snapshot is returned for any name, even one the mixer lacks, where Unity returns
		/// null. TransitionTo on it changes nothing.
		/// </summary>
		public AudioMixerSnapshot FindSnapshot(string name) { return new AudioMixerSnapshot { RawName = name, audioMixer = this }; }
	}

	public class AudioMixerGroup : Object
	{
		public AudioMixer audioMixer { get; set; }
	}

	public class AudioMixerSnapshot : Object
	{
		public AudioMixer audioMixer { get; set; }
		public void TransitionTo(float timeToReach) { }
	}
}

namespace UnityEngine.Assertions
{
	public class AssertionException : Exception
	{
		public AssertionException(string message, string userMessage) : base(message + (userMessage != null ? " " + userMessage : "")) { }
	}

	/// <summary>Failed assertions are logged (Assert.raiseExceptions false, as in the engine by default).</summary>
	public static class Assert
	{
		public static bool raiseExceptions = false;

		private static void Fail(string message, string userMessage)
		{
			if (raiseExceptions) throw new AssertionException(message, userMessage);
			Debug.LogAssertion("Assertion failed. " + message + (userMessage != null ? " " + userMessage : ""));
		}

		public static void IsTrue(bool condition) { IsTrue(condition, null); }
		public static void IsTrue(bool condition, string message) { if (!condition) Fail("Value was False", message); }
		public static void IsFalse(bool condition) { IsFalse(condition, null); }
		public static void IsFalse(bool condition, string message) { if (condition) Fail("Value was True", message); }
		public static void IsNull<T>(T value) where T : class { IsNull(value, null); }
		public static void IsNull<T>(T value, string message) where T : class { if (!IsNullValue(value)) Fail("Value was not Null", message); }
		public static void IsNotNull<T>(T value) where T : class { IsNotNull(value, null); }
		public static void IsNotNull<T>(T value, string message) where T : class { if (IsNullValue(value)) Fail("Value was Null", message); }
		public static void AreEqual<T>(T expected, T actual) { AreEqual(expected, actual, null); }
		public static void AreEqual<T>(T expected, T actual, string message) { if (!EqualityComparer<T>.Default.Equals(actual, expected)) Fail("Values are not equal. Expected: " + expected + " == " + actual, message); }
		public static void AreNotEqual<T>(T expected, T actual) { AreNotEqual(expected, actual, null); }
		public static void AreNotEqual<T>(T expected, T actual, string message) { if (EqualityComparer<T>.Default.Equals(actual, expected)) Fail("Values are equal. Expected: " + expected + " != " + actual, message); }

		private static bool IsNullValue(object value) { return value == null || (value is Object o && o == null); }
	}
}
