/*
 * Sets Animator parameters once when the object starts, using names and values entered in the
 * inspector. Each parameter name left empty is skipped.
 */
using UnityEngine;

namespace com.elroria.warlands.worldmapbasicbatchtestscripts
{
    public class AnimationPlayer : MonoBehaviour
    {
        private Animator anim;

        [Header("Booleans")]
        [SerializeField]
        private string setBoolTrue;
        [SerializeField]
        private string setBoolFalse;

        [Header("Integer")]
        [SerializeField]
        private string setInt;
        [SerializeField]
        private int setIntValue;

        [Header("Float")]
        [SerializeField]
        private string setFloat;
        [SerializeField]
        private float setFloatValue;

        // Use this for initialization
        void Start()
        {
            // Fetched in Start rather than Awake, and used immediately by PlayAnimation.
            anim = GetComponent<Animator>();

            PlayAnimation();
        }

        /// <summary>
        /// The calls run in a fixed order. If setBoolTrue and setBoolFalse name the same parameter,
        /// the later false assignment wins.
        /// </summary>
        void PlayAnimation()
        {
            if (!string.IsNullOrEmpty(setBoolTrue))
            {
                anim.SetBool(setBoolTrue, true);
            }

            if (!string.IsNullOrEmpty(setBoolFalse))
            {
                anim.SetBool(setBoolFalse, false);
            }

            // The int and float values are applied only when a parameter name is given. For
            // example, setInt "State" with setIntValue 2 sets State to 2, while an empty name
            // leaves the Animator untouched.
            if (!string.IsNullOrEmpty(setInt))
            {
                anim.SetInteger(setInt, setIntValue);
            }

            if (!string.IsNullOrEmpty(setFloat))
            {
                anim.SetFloat(setFloat, setFloatValue);
            }
        }
    }
}
