/*
 * Scrolls a material's texture offset each frame by speed / offsetScale per second, and wraps the
 * result into the 0 to 1 range. If propertyName is empty, the main texture offset is used;
 * otherwise the named texture property is used. Awake and OnValidate refresh that choice before
 * Update runs or after an inspector edit. With speed (50, 0) and offsetScale 100, the offset
 * advances 0.5 units per second along x.
 */
using UnityEngine;

namespace com.elroria.materialScripts
{
    public class MaterialUVMover : MonoBehaviour
    {
        [SerializeField]
        private Material material;
        public Material MaterialToAnimate
        {
            get
            {
                return material;
            }
            set
            {
                material = value;
            }
        }
        [SerializeField]
        private Vector2 speed;

        /// <summary>
        /// Not serialized, so it is derived from propertyName in Awake and OnValidate rather than
        /// stored.
        /// </summary>
        private bool useMainTexture;

        [SerializeField]
        private float offsetScale = 100;

        [SerializeField]
        private string propertyName = string.Empty;

        void Awake()
        {
            CheckUseMainTexture();
        }

        void OnValidate()
        {
            CheckUseMainTexture();
        }

        private void CheckUseMainTexture()
        {
            useMainTexture = string.IsNullOrEmpty(propertyName);
        }

        void Update()
        {
            // With no material assigned, nothing moves, and no error is raised.
            if (material == null)
                return;
            Animate();
        }

        private void Animate()
        {
            if (useMainTexture)
            {
                Vector2 mainTextureOffset = material.mainTextureOffset + speed / offsetScale * Time.deltaTime;
                material.mainTextureOffset = Clamp(mainTextureOffset);
            }else {
                Vector2 textureOffset = material.GetTextureOffset(propertyName) + speed / offsetScale * Time.deltaTime;
                material.SetTextureOffset(propertyName, Clamp(textureOffset));
            }

        }

        public static Vector2 Clamp(Vector2 vector)
        {
            return Clamp(vector, 0, 1);
        }

        public static Vector2 Clamp(Vector2 vector, float min, float max)
        {
            vector.x = Clamp(vector.x, min, max);
            vector.y = Clamp(vector.y, min, max);
            return vector;
        }

        /// <summary>
        /// Wraps to the opposite bound rather than clamping: with min 0 and max 1, -0.1 becomes 0.9
        /// and 1.2 becomes 0.2. The overshoot is carried over once, so small per-frame steps keep
        /// the offset inside the range.
        /// </summary>
        public static float Clamp(float current, float min, float max)
        {
            float result;
            if (current < min)
            {
                result = max - Mathf.Abs(min - current);
            }
            else
            {
                if (current > max)
                {
                    result = min + Mathf.Abs(current - max);
                }
                else
                {
                    result = current;
                }
            }
            return result;
        }
    }
}
