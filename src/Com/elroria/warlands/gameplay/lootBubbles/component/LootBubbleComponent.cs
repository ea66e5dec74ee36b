/*
 * Drives one on-screen loot bubble. Each frame it places itself on the canvas over the hex
 * coordinate in its LootBubbleVO and counts toward its lifetime, then pops on timeout or on a tap.
 * Popping plays the hide animation, fans out one ResourceFromBubleComponent per loot entry around
 * the bubble, and raises BubblePopped with a flag saying whether a tap caused it. Each icon flies
 * to the hero transform or fixed position given at setup and reports back. When the last one
 * arrives, the bubble and its icons are deactivated and the counters are reset, and the icons stay
 * pooled for reuse. SetActiveGameCamera and one of the Setup methods must run before the first
 * Update.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.cameras.view;
using com.elroria.warlands.gameplay.lootBubbles.vo;
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.helpers;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.lootBubbles.component
{
	public class LootBubbleComponent : MonoBehaviour
    {
        public event GenericEvent<LootBubbleComponent, bool> BubblePopped;

        [SerializeField] private Image iconImage = null;
        [SerializeField] private Sprite hasGemSprite = null;
        [SerializeField] private ResourceFromBubleComponent resourceComponentPrefab = null;
        

        /// <summary>
        /// Icon pool: the inactive list holds spawned icons waiting for reuse, and the active list
        /// holds the icons of the current pop. Both lists survive reuse of this bubble.
        /// </summary>
        private List<ResourceFromBubleComponent> inactiveResourceIcons = new List<ResourceFromBubleComponent>();
        private List<ResourceFromBubleComponent> activeResourceIcons = new List<ResourceFromBubleComponent>();

        private LootBubbleVO resourcesContained;

        /// <summary>
        /// Set by SetupForMovingTransform. When it is non-null it takes precedence over
        /// absorbingPosition as the icons' target.
        /// </summary>
        private Transform absorbingTransform;
        private Vector3 absorbingPosition;
        /// <summary>
        /// Counts absorbed icons. It is reset once every icon has been absorbed.
        /// </summary>
        private int resourcesWasAbsorbed;
        /// <summary>
        /// Guards against popping twice. It is cleared only after every icon has been absorbed.
        /// </summary>
        private bool popped;
        private IGameCameraProviderReader gameCameraProvider;

        [SerializeField] private float lifeTime = 3f;
        /// <summary>
        /// Seconds accumulated toward lifeTime; reset after each pop.
        /// </summary>
        private float countToPop;

        public IGameCameraProviderReader GameCameraProvider
        {
            get { return gameCameraProvider; }
        }

        public void SetupForMovingTransform(LootBubbleVO lootInfo, Transform heroT)
        {
            resourcesContained = lootInfo;
            absorbingTransform = heroT;
            SetUpIcon();
        }

        public void SetupForPosition(LootBubbleVO lootInfo, Vector3 position)
        {
            resourcesContained = lootInfo;
            absorbingPosition = position;
            SetUpIcon();
        }

        private void SetUpIcon()
        {
            // The sprite changes only when the loot holds the item ID that GetResourceById maps to
            // Premium. It is not set back otherwise, so a reused bubble keeps whatever sprite it
            // had last.
            if (resourcesContained.LootAmounts.ContainsKey(101100000))
            {
                iconImage.sprite = hasGemSprite;
            }
            GetComponent<Animator>().Play("LootBubble_Show");
            
        }

        private void SetPositionOnCanvas(Vector3 worldPos)
        {
            var canvasRT = transform.root.GetComponent<RectTransform>();
            var newPosition = CameraHelper.WorldspacePositionInCanvasSpace(gameCameraProvider.ActiveGameCamera, worldPos, canvasRT);
            transform.localPosition = newPosition;
        }

        /// <summary>
        /// Position updates continue after popping, since only the countdown checks popped. The
        /// bubble tracks the loot's hex coordinate, not the absorbing transform.
        /// </summary>
        public void Update()
        {
            CountdownToPop();
            var position = WorldMapHelper.HexCoordinateToUnityPosition(resourcesContained.Coordinates, TilePositionType.Center);
            SetPositionOnCanvas(position);
        }

        private void CountdownToPop()
        {
            if (popped)
                return;

            countToPop += Time.deltaTime;

            // Example: with lifeTime 3 at about 60 frames a second, the bubble pops after roughly
            // 180 frames.
            if (lifeTime <= countToPop)
            {
                PopBubble();
                countToPop = 0f;
            }
        }

        /// <summary>
        /// Icons are spaced evenly, 360 / entry count degrees apart. With more than four entries
        /// and an even count, the first angle shifts by half a step. Six entries give a 60-degree
        /// step starting at 30, so the icons sit at 30, -30, -90, -150, -210 and -270. Four entries
        /// start at 0 and sit at 0, -90, -180 and -270.
        /// </summary>
        private void PopBubble(bool poppedByClicking = false)
        {
            GetComponent<Animator>().Play("LootBubble_Hide");

            if (resourcesContained != null)
            {
                var degreeOfPosition = 0f;
                var resourceCount = resourcesContained.LootAmounts.Count;
                var degreeModifier = 360f / resourceCount;
                if (resourceCount > 4 && resourceCount % 2 == 0)
                {
                    degreeOfPosition += degreeModifier / 2f;
                }

                SpawnResourceIconsByOrder(degreeOfPosition, degreeModifier);
            }

            // The event is raised before popped is set, so a handler running during it still sees
            // popped as false.
            BubblePopped.Fire(this, poppedByClicking);

            popped = true;
        }

        /// <summary>
        /// Entries in the fixed list are spawned first, in that list's order, then any remaining
        /// entries in dictionary enumeration order. Each spawn returns the next angle, so every
        /// entry gets its own slot.
        /// </summary>
        private void SpawnResourceIconsByOrder(float degreeOfPosition, float degreeModifier)
        {
            var orderedResourceValue = new List<int>()
            {
                101100124,
                101100058,
                101100000,
                101100001,
                101100003,
                101100004,
                101100002,
                101100148,
                101100149,
            };

            for (int i = 0; i < orderedResourceValue.Count; i++)
            {
                var resourceID = orderedResourceValue[i];
                var resourceAmount = 0;

                if (resourcesContained.LootAmounts.TryGetValue(resourceID, out resourceAmount))
                {
                    degreeOfPosition = SpawnResourceIconToAbsorb(resourceID, degreeOfPosition, resourceAmount, degreeModifier);
                }
            }

            foreach (var resource in resourcesContained.LootAmounts)
            {
                var resourceID = resource.Key;
                if (orderedResourceValue.Contains(resourceID))
                {
                    continue;
                }

                degreeOfPosition = SpawnResourceIconToAbsorb(resourceID, degreeOfPosition, resource.Value, degreeModifier);
            }
        }

        /// <summary>
        /// Reuses the first pooled icon if there is one. Only a newly instantiated icon gets the
        /// camera provider, a parent and the absorbed handler, so a reused icon keeps its single
        /// subscription. Returns the angle lowered by one step for the next icon.
        /// </summary>
        private float SpawnResourceIconToAbsorb(int itemID, float degreeOfPosition, int itemAmount, float degreeModifier)
        {
            ResourceFromBubleComponent resourceGO;

            if (inactiveResourceIcons.Count > 0)
            {
                resourceGO = inactiveResourceIcons[0];
                inactiveResourceIcons.Remove(resourceGO);
            }
            else
            {
                resourceGO = Object.Instantiate(resourceComponentPrefab);
                resourceGO.SetCameraProvider(gameCameraProvider);
                resourceGO.transform.SetParent(transform, false);
                resourceGO.AbsorbedByHeroEvent += OnResourceAbsorbed;
            }

            activeResourceIcons.Add(resourceGO);

            if (absorbingTransform != null)
            {
                resourceGO.SetUp(degreeOfPosition, itemAmount, absorbingTransform, Singleton<SpriteProvider>.Instance.GetSprite(itemID));
            }
            else
            {
                resourceGO.SetUp(degreeOfPosition, itemAmount, absorbingPosition, Singleton<SpriteProvider>.Instance.GetSprite(itemID));
            }

            resourceGO.Init();

            degreeOfPosition -= degreeModifier;

            return degreeOfPosition;
        }

        /// <summary>
        /// Counts arrivals against the loot entry count, one icon per entry. On the last arrival
        /// the active icons move to the pool, the bubble and every pooled icon are deactivated, and
        /// popped and the counter are cleared so the component can be set up and shown again.
        /// </summary>
        private void OnResourceAbsorbed()
        {
            if (++resourcesWasAbsorbed >= resourcesContained.LootAmounts.Count)
            {
                inactiveResourceIcons.AddRange(activeResourceIcons);
                activeResourceIcons.Clear();

                gameObject.SetActive(false);
                for (int i = 0; i < inactiveResourceIcons.Count; i++)
                {
                    inactiveResourceIcons[i].gameObject.SetActive(false);
                }

                popped = false;
                resourcesWasAbsorbed = 0;
            }
        }

        /// <summary>
        /// Taps after the bubble has popped are ignored. A tap passes true so listeners can tell it
        /// from a timeout.
        /// </summary>
        public void UI_OnBubbleTapped()
        {
            if (popped)
                return;

            PopBubble(true);
            countToPop = 0f;
        }

        /// <summary>
        /// Lifetime in seconds, compared against the accumulated Time.deltaTime.
        /// </summary>
        public void SetLifetime(float bubbleLifetime)
        {
            lifeTime = bubbleLifetime;
        }

        public void SetActiveGameCamera(IGameCameraProviderReader gameCameraProviderReader)
        {
            gameCameraProvider = gameCameraProviderReader;
        }
    }
}
