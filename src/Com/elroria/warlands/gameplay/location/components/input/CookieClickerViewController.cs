/*
 * Turns taps on the wood and stone colliders of the player's own castle into resource gains and
 * batches them into server requests, one running count per resource. Touch-down and touch-up
 * actions come from the input manager; a release that is not a swipe is raycast, the hit collider
 * picks the resource, and HandleTap bumps the local count and the area model's stock, spawns
 * effects and dispatches the tap signal. A bundle is sent when it reaches the configured maximum,
 * when the daily cap refuses a tap, when Update sees the timeout pass, or on teardown. Initialize
 * must run first, since it sets the model, the timeout and the dictionary keys.
 */
namespace com.elroria.warlands.gameplay.location.components.input
{
	using System;
	using System.Collections.Generic;
	using com.elroria.warlands.audio.components;
	using com.elroria.warlands.audio.enums;
	using com.elroria.warlands.audio.vos;
	using com.elroria.warlands.commons;
	using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
	using Gen.Com.Elroria.Warlands.Protocol.Request.Clicker;
	using com.elroria.warlands.gameplay.cameras.view;
	using com.elroria.warlands.gameplay.configuration;
	using com.elroria.warlands.gameplay.gameEntity.entities.area;
	using com.elroria.warlands.gameplay.gameEntity.model;
	using com.elroria.warlands.gameplay.input;
	using com.elroria.warlands.gameplay.location.enums;
	using com.elroria.warlands.gameplay.location.helpers;
	using com.elroria.warlands.gameplay.location.view.animations;
	using com.elroria.warlands.gameplay.location.view.camera;
	using com.elroria.warlands.gameplay.location.signals;
	using com.elroria.warlands.gameplay.worldmap;
	using com.elroria.warlands.network.messageHandling;
	using com.elroria.warlands.network.messageHandling.signal;
	using com.elroria.warlands.restriction;
	using com.elroria.warlands.scenes.enums;
	using com.elroria.warlands.scenes.model;
	using com.elroria.warlands.utils;
	using UnityEngine;

	public class CookieClickerViewController : AViewController
	{
		[Inject]
		public IGameEntityModelReader GameEntityModelReader { private get; set; }

		[Inject]
		public IInputManager InputManager { private get; set; }

		[Inject]
		public ISceneModelReader SceneModelReader { private get; set; }

		[Inject]
		public FeatureRestrictionProvider FeatureRestrictionProvider { private get; set; }

		[Inject]
		public SendServerMessageSignal SendServerMessageSignal { private get; set; }

		[Inject]
		public CookieClickerTapSignal CookieClickerTapSignal { private get; set; }

		[Inject]
		public IGameCameraProviderReader GameCameraProvider { private get; set; }

		[SerializeField]
		private LocationViewConfiguration locationViewConfiguration;

		[Header("Colliders")]
		[SerializeField]
		private Collider stoneCollider;

		[SerializeField]
		private Collider woodCollider;

		[SerializeField]
		[Header("Prefabs")]
		private GameObject cookieClickerPrefab;

		[SerializeField]
		private GameObject plusStonePrefab;

		[SerializeField]
		private GameObject plusWoodPrefab;

		public Collider Wood
		{
			get
			{
				return woodCollider;
			}
		}

		public Collider Stone
		{
			get
			{
				return stoneCollider;
			}
		}

		/// <summary>
		/// Update sends slightly early: with a timeout of 3 the bundle goes out once 2.9 seconds
		/// have passed since the last tap.
		/// </summary>
		private const float TimeBufferOffset = 0.1f;

		private const string StateWood = "wood";

		private const string StateStone = "stone";

		private const string ResourcesColliderTagName = "ResourcesCollider";

		/// <summary>
		/// A value of 0 in either timestamp dictionary means no bundle is open for that resource;
		/// Reset returns both to 0 after each send.
		/// </summary>
		private readonly Dictionary<ResourceType, float> firstTapTimeStamps = new EnumDictionary<ResourceType, float>();

		private readonly Dictionary<ResourceType, float> lastTapTimeStamps = new EnumDictionary<ResourceType, float>();

		private readonly Dictionary<ResourceType, int> tappedResources = new EnumDictionary<ResourceType, int>();

		private IAreaCookieClickerModel cookieModel;

		private bool touchedDown;

		/// <summary>
		/// Whole seconds from configuration, compared directly against Time.time differences.
		/// </summary>
		private int sendTimeOut;

		protected override void OnSignalsRegister()
		{
			this.Initialize();
		}

		protected override void OnDelegatesRegister()
		{
		}

		protected override void OnDelegatesRemove()
		{
			// New delegate instances still match the added ones, because delegate equality
			// compares target and method.
			this.InputManager.RemoveAction(ActionSet.CookieClicker, Touches.TouchDown, new Action<Gesture>(this.OnTouchDown));
			this.InputManager.RemoveAction(ActionSet.CookieClicker, Touches.TouchUp, new Action<Gesture>(this.OnTouchUp));
		}

		protected override void OnSignalsRemove()
		{
			// Sends every open bundle before teardown so that counted taps reach the server.
			this.FlushPending();
		}

		public void Initialize()
		{
			if (this.locationViewConfiguration == null)
			{
				this.locationViewConfiguration = GameConfigurations.Instance.LocationViewConfiguration;
			}
			this.sendTimeOut = this.locationViewConfiguration.CookieClickerSendBundleTimeout;
			this.cookieModel = this.GameEntityModelReader.OwnActiveArea;
			this.InputManager.AddAction(ActionSet.CookieClicker, Touches.TouchDown, new Action<Gesture>(this.OnTouchDown));
			this.InputManager.AddAction(ActionSet.CookieClicker, Touches.TouchUp, new Action<Gesture>(this.OnTouchUp));
			this.InitCookieClickVars();
		}

		/// <summary>
		/// Only these two resources are polled by Update and FlushPending, although
		/// InitCookieClickVars fills every ResourceType.
		/// </summary>
		private static readonly ResourceType[] keys = new ResourceType[]
		{
			ResourceType.Wood,
			ResourceType.Stone
		};

		private void InitCookieClickVars()
		{
			// Dictionary.Add throws on a duplicate key, so a second Initialize on the same
			// instance would fail here.
			foreach (ResourceType key in Enum.GetValues(typeof(ResourceType)))
			{
				this.tappedResources.Add(key, 0);
				this.firstTapTimeStamps.Add(key, 0f);
				this.lastTapTimeStamps.Add(key, 0f);
			}
		}

		private void OnTouchDown(Gesture g)
		{
			if (!this.touchedDown)
			{
				this.touchedDown = true;
			}
		}

		private void OnTouchUp(Gesture g)
		{
			// touchedDown is cleared only inside this branch, so a swipe or a missing camera
			// leaves it set for the next release.
			if (this.GameCameraProvider.ActiveGameCamera != null && this.touchedDown && this.IsNoCameraSwipe(g))
			{
				RaycastHit[] hits = CameraTools.Raycast(this.GameCameraProvider.ActiveGameCamera, g.position);
				if (hits != null)
				{
					this.HandleHit(hits, g.position);
				}
				this.touchedDown = false;
			}
		}

		private void HandleHit(RaycastHit[] hits, Vector3 position)
		{
			if (this.GameCameraProvider.ActiveGameCamera == null)
			{
				return;
			}
			if (this.SceneModelReader.SceneMode != SceneModeEnum.OwnCastle)
			{
				return;
			}
			Collider collider = null;
			if (hits.Length > 0)
			{
				// The loop stops at the first hit tagged as a resource collider; if none is
				// tagged, the last hit remains in collider, and an empty array leaves it null so
				// no tap is handled.
				for (int i = 0; i < hits.Length; i++)
				{
					collider = hits[i].collider;
					if (collider.tag == ResourcesColliderTagName)
					{
						break;
					}
				}
			}
			Vector3 position2 = this.GameCameraProvider.ActiveGameCamera.ScreenToWorldPoint(position);
			if (collider == this.woodCollider)
			{
				this.HandleTap(ResourceType.Wood, position2);
			}
			else if (collider == this.stoneCollider)
			{
				this.HandleTap(ResourceType.Stone, position2);
			}
		}

		/// <summary>
		/// When the feature is restricted, nothing is reset, so the count and timestamps stay
		/// pending and Update keeps trying once the timeout passes.
		/// </summary>
		private void SendBundle(ResourceType res)
		{
			if (this.FeatureRestrictionProvider.IsFeatureRestricted(RestrictableFeature.CookieClickerRequests))
			{
				return;
			}
			int tappedAmount;
			if (!this.tappedResources.TryGetValue(res, out tappedAmount))
			{
				return;
			}
			this.SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.ResourceClicker, new RequestResourceClickerNetwork
			{
				AreaId = this.cookieModel.GameEntityToken.EntityId,
				Amount = tappedAmount,
				ResourceXmlId = ResourcesHelper.GetClickerLevelItemId(res),
				Timeframe = (int)(1000f * (Time.time - this.firstTapTimeStamps[res]))
			}, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
			this.Reset(res);
		}

		private void Reset(ResourceType res)
		{
			this.tappedResources[res] = 0;
			this.lastTapTimeStamps[res] = 0f;
			this.firstTapTimeStamps[res] = 0f;
			this.cookieModel.ResetOffset(res);
			// Stops every pending Invoke on this behaviour, not only those for this resource.
			base.CancelInvoke();
		}

		private bool IsNoCameraSwipe(Gesture g)
		{
			// Compared in screen units; a release at or beyond the configured distance from its
			// start counts as a camera swipe.
			return Vector2.Distance(g.position, g.startPosition) < this.locationViewConfiguration.DisctanceForSwipeIndication;
		}

		private void HandleTap(ResourceType res, Vector3 worldPosition)
		{
			// Timestamps update before the cap check, so even a refused tap moves the last-tap
			// time forward.
			this.HandleTimeStamps(res);
			if (this.CheckLimitations(res))
			{
				this.UpdateModels(res);
				this.GiveAudioVisualTapFeedback(res, worldPosition);
				this.CookieClickerTapSignal.Dispatch();
				this.HandleBundleLogic(res);
			}
			else if (this.tappedResources[res] > 0)
			{
				this.SendBundle(res);
			}
		}

		protected void Update()
		{
			for (int i = 0; i < CookieClickerViewController.keys.Length; i++)
			{
				float time = this.lastTapTimeStamps[CookieClickerViewController.keys[i]];
				// Skips resources with no open bundle, since their last-tap time is 0.
				if (time > 0f && Time.time - time >= this.sendTimeOut - TimeBufferOffset)
				{
					this.SendBundle(CookieClickerViewController.keys[i]);
				}
			}
		}

		private void GiveAudioVisualTapFeedback(ResourceType res, Vector3 worldPosition)
		{
			// The plus icon is tilted 90 degrees on X to lie flat, while the tap effect keeps only
			// the 315-degree yaw.
			Quaternion quaternion = Quaternion.Euler(new Vector3(90f, 315f, 0f));
			Quaternion rotation = Quaternion.Euler(new Vector3(0f, 315f, 0f));
			GameObject tapEffect = UnityEngine.Object.Instantiate(this.cookieClickerPrefab, worldPosition, rotation) as GameObject;
			// Effects are parented to this object, so they move with it and are children of its
			// transform.
			tapEffect.transform.SetParent(base.transform);
			Animator tapAnimator = tapEffect.GetComponent<Animator>();
			switch (res)
			{
			case ResourceType.Wood:
			{
				GameObject plusWood = UnityEngine.Object.Instantiate(this.plusWoodPrefab, worldPosition, quaternion) as GameObject;
				ResourceIconFlowUpAnimation flowUp = plusWood.GetComponent<ResourceIconFlowUpAnimation>();
				plusWood.transform.SetParent(base.transform);
				flowUp.GameCameraProviderReader = this.GameCameraProvider;
				tapAnimator.Play(StateWood);
				Singleton<AudioPlayer>.Instance.Play(new AudioClipVO(AudioClipType.CookieClickerWood, AudioGroupType.Sound, worldPosition, 1));
				break;
			}
			case ResourceType.Stone:
			{
				GameObject plusStone = UnityEngine.Object.Instantiate(this.plusStonePrefab, worldPosition, quaternion) as GameObject;
				ResourceIconFlowUpAnimation flowUp = plusStone.GetComponent<ResourceIconFlowUpAnimation>();
				plusStone.transform.SetParent(base.transform);
				flowUp.GameCameraProviderReader = this.GameCameraProvider;
				tapAnimator.Play(StateStone);
				Singleton<AudioPlayer>.Instance.Play(new AudioClipVO(AudioClipType.CookieClickerStone, AudioGroupType.Sound, worldPosition, 1));
				break;
			}
			}
		}

		private void HandleTimeStamps(ResourceType res)
		{
			// Only the first tap of a bundle sets its start time; later taps leave it until Reset
			// clears it.
			if (this.firstTapTimeStamps[res] == 0f)
			{
				this.firstTapTimeStamps[res] = Time.time;
			}
			this.lastTapTimeStamps[res] = Time.time;
		}

		private bool CheckLimitations(ResourceType res)
		{
			bool flag = true;
			// The model receives the count already tapped in this bundle, before this tap is
			// added; the first flag is always true, so the cap alone decides.
			bool flag2 = this.cookieModel.CheckDailyCap(res, this.tappedResources[res]);
			return flag && flag2;
		}

		private void UpdateModels(ResourceType res)
		{
			this.IncreaseInternals(res);
			this.IncreaseExternals(res);
		}

		private void IncreaseInternals(ResourceType res)
		{
			// Counts only the taps in the current bundle; SendBundle sends this amount and Reset
			// zeroes it.
			this.tappedResources[res]++;
		}

		private bool IncreaseExternals(ResourceType res)
		{
			// The returned success flag is ignored by UpdateModels, so the local count rises
			// either way.
			return this.cookieModel.ChangeResourceStockByID(res, 1);
		}

		private void HandleBundleLogic(ResourceType res)
		{
			// With a maximum of 10, the tenth accepted tap sends the bundle immediately, without
			// waiting for the timeout.
			if (this.tappedResources[res] >= this.locationViewConfiguration.CookieClickerMaxBundle)
			{
				this.SendBundle(res);
			}
		}

		private void FlushPending()
		{
			for (int i = 0; i < CookieClickerViewController.keys.Length; i++)
			{
				float time;
				// TryGetValue avoids a throw if teardown runs before Initialize has filled the
				// dictionaries.
				if (this.lastTapTimeStamps.TryGetValue(CookieClickerViewController.keys[i], out time) && time > 0f)
				{
					this.SendBundle(CookieClickerViewController.keys[i]);
				}
			}
		}
	}
}
