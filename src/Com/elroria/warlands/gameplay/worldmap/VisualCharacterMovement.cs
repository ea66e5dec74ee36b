/*
 * Drives a character's visible walk and turning on the world map. MoveToPoint starts a DOTween
 * move of charTransform; MoveToHexPosition first converts a hex coordinate and a tile slot into
 * that world point. While IsMoving is set, each Update feeds a curve-driven speed to the animator
 * and turns rotationTransform toward the target. When the tween completes, MoveFinished zeroes the
 * speed, rotates to a fixed final angle, raises MovementFinished and may disable the component.
 * Deactivating the GameObject raises GameObjectDisabled, kills running tweens and restores the
 * rotation captured in OnEnable.
 */
using com.elroria.warlands.gameplay.battle;
using com.elroria.warlands.gameplay.heroes;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.utils.helpers;
using DG.Tweening;
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    ///     This component is responsible for the character's movement on the worldmap and rotation. 
    /// </summary>
    public class VisualCharacterMovement : MonoBehaviour
    {
        [Header("Base Configurations")]
        [SerializeField]
        private Transform charTransform;
        [SerializeField]
        private Transform rotationTransform;
        [SerializeField]
        private Animator animator;
        /// <summary>
        ///     Animation curve to always synchronize the movement speed of the character, based on time. Added this for dynamic animation of speed.
        /// </summary>
        [SerializeField]
        private AnimationCurve animationSpeedCurve;
        /// <summary>
        /// Radians per second, scaled by the frame time into the step passed to
        /// Vector3.RotateTowards.
        /// </summary>
        [SerializeField]
        private float turningSpeed;


        [Header("Current Settings")]
        [Space(10)]
        [SerializeField]
        /// <summary>
        ///     True if charTransform should face in the direction of moving.
        /// </summary>
        private bool faceMoveDirection;
        /// <summary>
        ///     Whether the component should stop updating once it has reached it's target position.
        /// </summary>
        [SerializeField]
        private bool disableWhenFinished;
        /// <summary>
        /// When set, the character faces away from its target and the animator speed is negated.
        /// </summary>
        [SerializeField]
        private bool walkBackwards;
        /// <summary>
        /// The last hex target is stored so that the Test flag can replay it.
        /// </summary>
        [SerializeField]
        private IntVector2 targetCoordinate;
        [SerializeField]
        private TilePositionType targetPositionInTile;
        [SerializeField]
        private Vector3 targetWorldPosition;
        /// <summary>
        /// Length in seconds of the move tween, and also the divisor that normalizes moveTimer for
        /// the speed curve.
        /// </summary>
        [SerializeField]
        private float movementDuration;
        /// <summary>
        ///     Direction to use as angle, when character has reached it's target position.
        /// </summary>
        [SerializeField]
        private TilePositionType finalFacingDirection;


        public bool IsMoving { get; private set; }

        public bool IsAttacking { get; private set; }

        /// <summary>
        /// Both move methods use this to remap the tile slot and the final facing direction.
        /// </summary>
        public ClampTileBattleType ClampTileBattleType { get; set; }

        //preview testing
        public bool Test;

        /// <summary>
        /// Seconds elapsed in the current move; it is reset when a move starts and when it
        /// finishes.
        /// </summary>
        private float moveTimer = 0f;

        private DG.Tweening.Tweener currentTween;

        private DG.Tweening.Tweener currentRotationTween;

        /// <summary>
        /// Local rotation of rotationTransform, captured on enable and restored when the GameObject
        /// is deactivated.
        /// </summary>
        private Quaternion originalRotation;

        public event GenericEvent MovementFinished;

        public event GenericEvent GameObjectDisabled;


        private void Awake()
        {
            if (charTransform == null)
            {
                charTransform = transform;
            }

            if (rotationTransform == null)
            {
                // Falls back to the first child transform, and throws if the object has no
                // children.
                rotationTransform = transform.GetChild(0);
            }

            if (animator == null)
            {
                animator = GetComponentInChildren<Animator>();
            }
        }

        private void OnEnable()
        {
            IsMoving = false;
            originalRotation = rotationTransform.localRotation;
        }

        private void OnDisable()
        {
            // OnDisable also runs when only the component is disabled, as MoveFinished does, so
            // this check limits the cleanup to deactivation of this GameObject itself.
            if (!gameObject.activeSelf)
            {
                GameObjectDisabled.Fire();

                if (IsMoving)
                {
                    CancelMovement();
                }

                rotationTransform.localRotation = originalRotation;
            }
        }

        public void CancelMovement()
        {
            if (IsMoving)
            {
                if (currentTween != null && !currentTween.IsComplete())
                {
                    // Kill(false) stops the tween without jumping to its end value, so OnComplete
                    // and MoveFinished do not run and the character stays where it stopped.
                    currentTween.Kill(false);
                }
                if (currentRotationTween != null && !currentRotationTween.IsComplete())
                {
                    currentRotationTween.Kill(false);
                }
                IsMoving = false;
            }

        }

        /// <summary>
        /// Called when a new movement shall be starting.
        /// This is generally external code.
        /// </summary>
        public void MoveToHexPosition(IntVector2 coordinate, TilePositionType tilePosition, float time, bool disableComponentWhenFinished = true, TilePositionType finalFacingDirection = TilePositionType.Front, bool faceMovementDirection = true, bool walkBackwards = false)
        {
            targetCoordinate = coordinate;
            targetPositionInTile = tilePosition;

            // The tile slot is remapped through ClampTileBattleType, then combined with the hex
            // coordinate into a world position.
            MoveToPoint(WorldMapHelper.HexCoordinateToUnityPosition(coordinate, ClampTileBattleType.GetBattleDefenderPosition(tilePosition)), time, disableComponentWhenFinished, finalFacingDirection, faceMovementDirection, walkBackwards);
        }

        /// <summary>
        /// Called when a new movement shall be starting.
        /// This is generally external code.
        /// </summary>
        public void MoveToPoint(Vector3 position, float time, bool disableComponentWhenFinished = true, TilePositionType finalFacingDirection = TilePositionType.Front, bool faceMovementDirection = true, bool walkBackwards = false)
        {
            // Enabling first runs OnEnable, which clears IsMoving and recaptures originalRotation,
            // so IsMoving has to be set afterwards, as it is at the end of this method.
            if (!enabled)
            {
                enabled = true;
            }

            targetWorldPosition = position;
            movementDuration = time;
            moveTimer = 0;
            // The stored facing is already remapped, so GetFinalFacingAngle later receives the
            // battle-adjusted direction.
            this.finalFacingDirection = ClampTileBattleType.GetBattleDefenderRoation(finalFacingDirection);
            // The tween's OnComplete callback is the only path to MoveFinished.
            currentTween = charTransform.DOMove(position, time).OnComplete(MoveFinished);

            this.disableWhenFinished = disableComponentWhenFinished;
            this.faceMoveDirection = faceMovementDirection;
            this.walkBackwards = walkBackwards;

            IsMoving = true;
        }

        private void Update()
        {
            if (Test)
            {
                Test = false;
                // Replays with the stored values, which hold the last move's settings and a facing
                // direction that was already remapped once.
                MoveToHexPosition(targetCoordinate, targetPositionInTile, movementDuration, disableWhenFinished, finalFacingDirection, faceMoveDirection, walkBackwards);
            }

            if (IsMoving)
            {
                UpdateAnimationSpeed();

                if (faceMoveDirection)
                {
                    FaceDirection();
                }
            }

        }

        private void FaceDirection()
        {
            Vector3 dirVector;

            if (walkBackwards)
            {
                // Reversing the vector makes the character look away from the target while still
                // moving toward it.
                dirVector = charTransform.position - targetWorldPosition;
            }
            else
            {
                dirVector = targetWorldPosition - charTransform.position;
            }

            float step = turningSpeed * Time.deltaTime;
            // The forward vector turns by at most step radians per frame; a magnitude delta of
            // zero keeps its length.
            Vector3 newDirection = Vector3.RotateTowards(rotationTransform.forward, dirVector, step, 0.0F);
            rotationTransform.localRotation = Quaternion.LookRotation(newDirection);

            // Pitch and roll are cleared so the character only turns around Y, even when the
            // target and the current position differ in height.
            var rot = rotationTransform.localRotation.eulerAngles;
            rot.x = rot.z = 0f;
            rotationTransform.localRotation = Quaternion.Euler(rot);
        }

        /// <summary>
        /// Return default facing direction depending on the selected tile position
        /// </summary>
        private float GetFinalFacingAngle(TilePositionType facingDirection)
        {
            // Front and any unlisted value give 180 degrees; Back gives 0, MiddleLeft 270 and
            // MiddleRight 90, all around the Y axis.
            switch (facingDirection)
            {
                case TilePositionType.Back:
                    return 0f;

                case TilePositionType.Front:
                default:
                    return 180f;

                case TilePositionType.MiddleLeft:
                    return 270f;

                case TilePositionType.MiddleRight:
                    return 90f;
            }
        }

        private void UpdateAnimationSpeed()
        {
            // Without a curve that has keys, the animator speed is left as it is for the whole
            // move.
            if (animationSpeedCurve == null || animationSpeedCurve.keys.Length == 0)
            {
                return;
            }

            moveTimer += Time.deltaTime;

            if (walkBackwards)
            {
                // Example: after 0.5 s of a 2 s move, the curve is sampled at 0.25, and the sample
                // is negated when walking backwards.
                SetAnimationMovementSpeed(-animationSpeedCurve.Evaluate(moveTimer / movementDuration));
            }
            else
            {
                SetAnimationMovementSpeed(animationSpeedCurve.Evaluate(moveTimer / movementDuration));
            }

        }

        /// <summary>
        /// Runs as the move tween's OnComplete callback.
        /// </summary>
        private void MoveFinished()
        {
            SetAnimationMovementSpeed(0);
            IsMoving = false;
            faceMoveDirection = false;
            moveTimer = 0;

            RotateToFinalAngle();
            MovementFinished.Fire();

            // Disabling here triggers OnDisable, but its cleanup does not run because the
            // GameObject stays active.
            if (disableWhenFinished)
            {
                enabled = false;
            }
        }

        private void RotateToFinalAngle()
        {
            // A one-second rotation around local Y; it is kept so that CancelMovement can kill it
            // while a move is in progress.
            currentRotationTween = rotationTransform.DOLocalRotate(new Vector3(0, GetFinalFacingAngle(finalFacingDirection), 0), 1, RotateMode.Fast);
        }

        public void SetAnimationMovementSpeed(float value)
        {
            // Does nothing if there is no animator or it is not yet initialized.
            if (animator && animator.isInitialized)
            {
                animator.SetFloat(HeroMovement.MovementKey, value);
            }
        }

        public void SetAnimationAttack(bool value)
        {
            // IsAttacking is recorded even when the animator is unavailable.
            IsAttacking = value;

            if (animator && animator.isInitialized)
            {
                animator.SetBool(HeroMovement.AttackKey, value);
            }
        }
    }
}
