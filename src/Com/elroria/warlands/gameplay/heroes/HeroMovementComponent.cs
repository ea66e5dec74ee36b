using DG.Tweening;
using UnityEngine;

namespace com.elroria.warlands.gameplay.heroes
{
    /// <summary>
    /// Moves a hero's object on the world map: a walk can be frozen on the spot, or cancelled, which
    /// takes the hero back from where it is drawn to the tile it logically stands on.
    /// </summary>
    public class HeroMovementComponent : MonoBehaviour
    {
        [SerializeField]
        private float cancelDuration = 0.5f;

        private Tweener currentTween;

        public bool IsMoving
        {
            get { return currentTween != null && !currentTween.IsComplete(); }
        }

        public void FreezeMovement(Vector3 position)
        {
            StopTween();
            transform.position = position;
        }

        public void CancelMovement(Vector3 from, Vector3 to)
        {
            StopTween();
            transform.position = from;
            currentTween = transform.DOMove(to, cancelDuration);
        }

        private void StopTween()
        {
            if (IsMoving)
            {
                currentTween.Kill(false);
            }
            currentTween = null;
        }
    }
}
