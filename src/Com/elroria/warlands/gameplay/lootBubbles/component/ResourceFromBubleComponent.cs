/*
 * Animates one loot icon. It starts at the bubble's center, moves out to a point on a circle and
 * shows its amount, then waits. After that it follows a quadratic Bezier arc to a hero transform
 * or to a fixed world position converted to canvas space. When the flight ends it hides itself and
 * raises AbsorbedByHeroEvent, which the owning bubble counts. Callers set the camera provider and
 * call SetUp before Init, because Init starts the coroutine that reads the starting offset, the
 * target and the camera.
 */
using System.Collections;
using com.elroria.warlands.gameplay.cameras.view;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.uiWidgets;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.helpers;
using DG.Tweening;
using Elroria.Core.Localization;
using UnityEngine;
using UnityEngine.UI;

namespace com.elroria.warlands.gameplay.lootBubbles.component
{
    public class ResourceFromBubleComponent : MonoBehaviour
    {
        public event GenericEvent AbsorbedByHeroEvent;

        /// <summary>
        /// Canvas units added to the converted target's y, so the arc ends above the target point.
        /// </summary>
        private const int HeightToGoToHeroCenterAndNotFeet = 180;
        private Transform targetTransform;
        private Vector3 targetPosition;
        private Vector3 startingPosition;
        private float movementTimeCounter;
        private float timeToReachStartingPosition;
        private IGameCameraProviderReader gameCameraProvider;

        [Header("UIElementsToChange")]
        [SerializeField] private Image iconImage = null;
        [SerializeField] private UILocalizeText amountText = null;
        [SerializeField] private GameObject textBoxGO = null;
        [SerializeField] private GameObject sparkleEffect = null;

        [Header("Configuration")]
        [SerializeField] private float timeBeforeGoingToHero;
        [SerializeField] private float distanceFromLootBuble;
        [SerializeField] private float timeToReachHero;
        [SerializeField] private float arcDistanceForParabole;

        public void Awake()
        {
            // Length of the default Animation clip. It is used both as the duration of the outward
            // move and as part of the wait before the flight.
            timeToReachStartingPosition = GetComponent<Animation>().clip.length;
        }

        public void Init()
        {
            movementTimeCounter = 0f;
            var rt = transform.GetComponent<RectTransform>();
            // Resetting to the parent's anchor before the relative move makes a reused icon start
            // from the bubble center. DOBlendableLocalMoveBy then shifts it by startingPosition
            // over the show clip's length.
            rt.anchoredPosition = Vector3.zero;
            transform.DOBlendableLocalMoveBy(startingPosition, timeToReachStartingPosition);
            textBoxGO.SetActive(true);
            gameObject.SetActive(true);
            
            GetComponent<Animation>().Play("LootReward_Show");
            // Started by name, so the string must match the coroutine method's name.
            StartCoroutine("MoveToTarget");
        }

        private Vector3 initPos = Vector3.zero;

        public void SetCameraProvider(IGameCameraProviderReader cameraProviderReader)
        {
            gameCameraProvider = cameraProviderReader;
        }

        public void SetUp(float degreeOfPosition, float amount, Transform targetT, Sprite iconSprite)
        {
            SetUpUIElements(amount, iconSprite);

            // Rotates a point distanceFromLootBuble above the center by the given angle around z.
            // Example: a distance of 100 and an angle of 90 give (-100, 0, 0), and lower angles
            // step clockwise.
            startingPosition = Quaternion.Euler(0, 0, degreeOfPosition) * (Vector3.up * distanceFromLootBuble);
            targetTransform = targetT;
        }

        public void SetUp(float degreeOfPosition, float amount, Vector3 targetPos, Sprite iconSprite)
        {
            SetUpUIElements(amount, iconSprite);

            startingPosition = Quaternion.Euler(0, 0, degreeOfPosition) * (Vector3.up * distanceFromLootBuble);
            targetPosition = targetPos;
        }

        private void SetUpUIElements(float amount, Sprite icnSprite)
        {
            iconImage.sprite = icnSprite;
            // The amount is rounded to a whole number and fills the {AMOUNT} placeholder of the
            // localized text.
            amountText.Hashtable = new Hashtable { { "{AMOUNT}", Localize.Number(amount, 0, LocalizeRoundOption.Round) } };
        }

        public void Sparkle()
        {
            sparkleEffect.SetActive(true);
        }

        public IEnumerator MoveToTarget()
        {
            // Waits for the outward move to finish, plus the configured pause.
            yield return new WaitForSeconds(timeToReachStartingPosition + timeBeforeGoingToHero);
            textBoxGO.SetActive(false);
            var startPos = startingPosition;
            // Stops at 98% of timeToReachHero, so t ends near 0.98 and the icon finishes just
            // short of the end point.
            while (movementTimeCounter < timeToReachHero * 0.98f)
            {
                movementTimeCounter += Time.deltaTime;
                var nextPos = GetNextPosition(startPos);
                transform.localPosition = nextPos;
                yield return null;
            }
            GetComponent<Animation>().Play("LootReward_Hide");
            // Deactivating stops the coroutine only at its next yield, so the event below still
            // fires in this step.
            gameObject.SetActive(false);

            AbsorbedByHeroEvent.Fire();
        }

        /// <summary>
        /// Recomputed every frame, so a moving target is followed.
        /// </summary>
        private Vector3 GetNextPosition(Vector3 startPos)
        {
            //get end positions
            var endPos = targetTransform != null ? targetTransform.position : targetPosition;

            //convert world to canvas
            var canvasRT = transform.root.GetComponent<RectTransform>();
            // The converted point is then offset by the parent bubble's local position so it is in
            // the same space as this icon's localPosition.
            endPos = CameraHelper.WorldspacePositionInCanvasSpace(gameCameraProvider.ActiveGameCamera, endPos, canvasRT);

            //manip final position
            endPos -= transform.parent.localPosition;

            endPos.y += HeightToGoToHeroCenterAndNotFeet;
            // The control point is the midpoint of start and end, raised by
            // arcDistanceForParabole, which bends the path upward.
            var middlePos = startPos + (endPos - startPos).normalized * Vector3.Distance(startPos, endPos) / 2;
            middlePos.y += arcDistanceForParabole;

            //calculate position based on parabole
            var t = movementTimeCounter / timeToReachHero;
            // Quadratic Bezier over the start, control and end points. Example: at t = 0.5 the
            // weights are 0.25, 0.5 and 0.25.
            endPos = (1 - t) * (1 - t) * startPos + 2 * (1 - t) * t * middlePos + t * t * endPos;

            return endPos;
        }
    }
}
