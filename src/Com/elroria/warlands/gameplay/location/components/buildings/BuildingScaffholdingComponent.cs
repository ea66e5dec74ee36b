/*
 * Drives a building's scaffolding through four states and loads the scaffolding asset only when a
 * visible state is first requested. Setting ChangeState stores the state, then either starts the
 * load or applies the state at once. The asset uses animator triggers when it has an Animator with
 * a ScaffholdingAnimatorStateListener, and otherwise is simply switched active or inactive.
 * OnAssetLoaded applies whatever state was set last, and the listener's Hide notification
 * deactivates the asset after deconstruction.
 */
using UnityEngine;
using com.elroria.warlands.assetprovider;
using com.elroria.warlands.gameplay.location.components.buildings.utils;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;

namespace com.elroria.warlands.gameplay.location.components.buildings
{ 
	[RequireComponent(typeof(BuildingScaffholdingAssetProviderComponent))]
	public class BuildingScaffholdingComponent : MonoBehaviour
	{ 
		private static readonly int ConstructId = Animator.StringToHash("Construct");

		private static readonly int DeconstructId = Animator.StringToHash("Deconstruct");

		private static readonly int IdleId = Animator.StringToHash("Idle");

		private static readonly int HideId = Animator.StringToHash("Hide");
        
        private GameObject scaffholdingAsset;

		
		private Animator animator;

		private BuildingScaffholdingAssetProviderComponent assetProvider;

		private ScaffholdingState state;

		/// <summary>
		/// Last state applied to a loaded asset; ApplyStateToAnimator uses it to decide whether
		/// Hide plays the deconstruction first.
		/// </summary>
		private ScaffholdingState previousState;

		private bool isLoading;

		private bool isAnimated;


		protected void Awake()
		{
			assetProvider = GetComponent<BuildingScaffholdingAssetProviderComponent>();
			assetProvider.AssetLoaded += OnAssetLoaded;
			// The provider keeps the loaded asset and waits for an explicit request instead of
			// loading on start.
			assetProvider.DestroyAfterLoad = false;
			assetProvider.RequestLoadOnStart = false;
			isLoading = false;
		}

		protected void OnDestroy()
		{
			StopAllCoroutines();
		}

		protected void OnEnable()
		{
			// Reassigns the current state so it is applied again when the object is re-enabled.
			ChangeState = ChangeState;
		}

		protected void OnDisable()
		{
			// While disabled, transitional states collapse to their end states, so re-enabling
			// shows idle scaffolding or none instead of replaying the animation.
			if (state == ScaffholdingState.Constructing)
			{
				state = ScaffholdingState.Idle;
			}
			else if (state == ScaffholdingState.Deconstructing)
			{
				state = ScaffholdingState.Hide;
			}
		}

		

		public ScaffholdingState ChangeState
		{
			get
			{
				return state;
			}
			set 
			{
				state = value;

				if (scaffholdingAsset == null)
				{
					// Before the asset exists only the state is stored. Hide needs no asset, so it
					// never starts a load.
					if (value != ScaffholdingState.Hide)
					{
						TriggerLoad();
					}
					return;
				}
                // otherwise apply immediately
                if (isAnimated)
				{
					ApplyStateToAnimator();
				}
				else
				{
					ApplyStateToGameObject();
				}
				
				previousState = state;
			}
		}

		private void TriggerLoad()
		{
			// Requests made while loading are ignored; the stored state is applied once the load
			// finishes.
			if (isLoading)
			{
				return;
			}

			if (assetProvider == null && gameObject.activeSelf == false)
			{
				gameObject.SetActive(true);
			}

			isLoading = true;
			assetProvider.RequestAsset();
		}
		private void OnAssetLoaded(GameObject loadedAsset)
		{
			scaffholdingAsset = loadedAsset;
			animator = loadedAsset.GetComponent<Animator>();
			if (animator == null)
			{
                isAnimated = false;
				ApplyStateToGameObject();
			}
			else
			{
				ScaffholdingAnimatorStateListener stateLister = animator.GetComponent<ScaffholdingAnimatorStateListener>();
				if (stateLister == null)
				{
					return;
				}
				isAnimated = true;
				stateLister.AnimatorStateChanged += OnAnimatorStateChanged;
				// Rebind initialises an animator that has not run yet, so the trigger set below
				// takes effect.
				if (!animator.isInitialized)
				{
					animator.Rebind();
				}
				ApplyStateToAnimator();
			}

			// Unsubscribes after the first load, so later loads do not repeat this setup.
			assetProvider.AssetLoaded -= OnAssetLoaded;
		}

		private void ApplyStateToAnimator()
		{
			// Hide leaves the active flag alone, so a running deconstruction stays visible until
			// the listener reports Hide.
			if (state != ScaffholdingState.Hide)
			{
				scaffholdingAsset.SetActive(true);
			}

			int triggerParameter;
			switch (state)
			{
				case ScaffholdingState.Constructing:
					triggerParameter = ConstructId;
					break;
				case ScaffholdingState.Idle:
					triggerParameter = IdleId;
					break;
				case ScaffholdingState.Deconstructing:
					triggerParameter = DeconstructId;
					break;
				default:
					// Hide straight from Idle plays the deconstruct animation; from any other
					// state it goes directly to Hide.
					triggerParameter = previousState == ScaffholdingState.Idle ? DeconstructId : HideId;
					break;
			}
			animator.SetTrigger(triggerParameter);
		}

		private void ApplyStateToGameObject()
		{
			switch (state)
			{
				case ScaffholdingState.Constructing:
				case ScaffholdingState.Idle:
					scaffholdingAsset.SetActive(true);
					break;
				default:
					scaffholdingAsset.SetActive(false);
					break;
			}
		}

		private void OnAnimatorStateChanged(ScaffholdingState animatorState)
		{
			// Deactivates only if no scaffolding is still wanted, so a Construct request made
			// during deconstruction is not hidden.
			if (animatorState == ScaffholdingState.Hide && (state == ScaffholdingState.Hide || state == ScaffholdingState.Deconstructing))
			{
				// we are finished with the the deconstruction animation
				scaffholdingAsset.SetActive(false);
			}
		}

	}
}
