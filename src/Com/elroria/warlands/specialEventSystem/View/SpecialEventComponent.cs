/*
 * A map camp that loads its visual asset through the asset-provider base and keeps a
 * PeopleSpawnComponent. Init(SpecialEventVO) looks up the event's camp asset id in the
 * special-event configuration. Init(string) loads a given asset id and marks the camp as custom.
 * ProcessLoadedAsset instantiates the loaded prefab as a child.
 */
namespace com.elroria.warlands.specialEventSystem.View
{
    using assetprovider;
    using gameplay.configuration;
    using enums;
    using gameplay.people.comonents;
    using UnityEngine;
    using UnityEngine.UI;
    using model.vos;
    using utils.extensionMethods;
    using Gen.Com.Elroria.Warlands.Protocol.Event;

    [RequireComponent(typeof(PeopleSpawnComponent))]
    public class SpecialEventComponent : AAssetProviderComponent<GameObject>
    {
		[SerializeField] private Text timeText;

        public SpecialEventVO SpecialEventVO { get; private set; }

        public bool IsCustomEventCamp
        {
            get; private set;
        }

        private PeopleSpawnComponent peopleSpawnComponent;

        public PeopleSpawnComponent SpawnComponent
        {
            get { return this.peopleSpawnComponent; }
        }

        /// <summary>
        /// The spawn component is cached before the base Awake runs; RequireComponent ensures one
        /// is present.
        /// </summary>
        protected override void Awake()
        {
            this.peopleSpawnComponent = this.GetComponent<PeopleSpawnComponent>();
            base.Awake();
        }

        public void Init(SpecialEventVO eventVO)
        {
            this.SpecialEventVO = eventVO;

            var setup = GameConfigurations.Instance.SpecialEventConfiguration.GetEventSetupByServerType(eventVO.SpecialEventType);
            this.Setup(setup.EventCampAssetId, true);
        }

        public void Init(string assetId)
        {
            this.Setup(assetId, true);
            this.IsCustomEventCamp = true;
        }

		public void FixedUpdate()
		{
			if (timeText != null && SpecialEventVO != null)
			{
				// Writes the raw RemainingTime value each physics step, and only when a text and
				// an event are both set.
				timeText.text = SpecialEventVO.RemainingTime.ToString();
            }
		}

        protected override void ProcessLoadedAsset(GameObject asset)
        {
            if (asset == null)
            {
                return;
            }

            GameObject eventElement = GameObject.Instantiate(asset);
            if (eventElement != null)
            {
                // worldPositionStays false keeps the asset's local offsets relative to this camp.
                eventElement.transform.SetParent(transform, false);
            }
        }

    }
}
