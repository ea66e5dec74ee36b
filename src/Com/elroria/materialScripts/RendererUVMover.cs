/*
 * Scrolls the main texture offset of this object's renderer's shared material by speed / 1000 per
 * second. Each axis is kept in the 0 to 1 range by jumping to the opposite bound.
 */
using UnityEngine;

namespace com.elroria.materialScripts
{
    [RequireComponent(typeof(Renderer))]
    public class RendererUVMover : MonoBehaviour
    {
        public Renderer targetRenderer;
        public Vector2 speed;

        void Awake()
        {
            // Replaces any inspector-assigned renderer with the one on this GameObject, which
            // RequireComponent guarantees.
            targetRenderer = gameObject.GetComponent<Renderer>();
        }

        void Update()
        {
            if(targetRenderer == null || targetRenderer.sharedMaterial == null)
                return;

            Vector2 mainTextureOffset = targetRenderer.sharedMaterial.mainTextureOffset + speed / 1000 * Time.deltaTime;
            targetRenderer.sharedMaterial.mainTextureOffset = new Vector2(Clamp(mainTextureOffset.x), Clamp(mainTextureOffset.y));
        }

        float Clamp(float current, float min = 0f, float max = 1f)
        {
            // -0.01 becomes 1 and 1.01 becomes 0, so the overshoot is dropped.
            return current < min ? max : (current > max ? min : current);
        }
    }
}
