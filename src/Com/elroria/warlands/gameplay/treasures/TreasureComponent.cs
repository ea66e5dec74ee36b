using UnityEngine;

namespace com.elroria.warlands.gameplay.treasures
{
    /// <summary>
    /// A treasure shown on the world map. Init binds it to its treasure once, when it is taken
    /// from the pool; PlayAnimation plays the removal (collect) animation before the object goes
    /// back to the pool.
    /// </summary>
    [AddComponentMenu("Component/Treasure")]
    public class TreasureComponent : MonoBehaviour
    {
        private const string CollectTrigger = "Collect";

        [SerializeField]
        private Animator animator;

        public TreasureVO TreasureVO { get; private set; }

        public void Init(TreasureVO treasureVO)
        {
            TreasureVO = treasureVO;
            gameObject.name = treasureVO.ToString();
            gameObject.SetActive(true);
        }

        public void PlayAnimation()
        {
            if (animator == null)
            {
                animator = GetComponent<Animator>();
            }
            if (animator != null)
            {
                animator.SetTrigger(CollectTrigger);
            }
        }
    }
}
