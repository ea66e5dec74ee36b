/*
 * Scrolls a fog material's texture offset with movement on the ground plane. CalculateOffset turns
 * the world X and Z change into a UV delta that is weighted per axis. UpdateTexture adds that
 * delta to the stored offset and writes the result back.
 */
using com.elroria.materialScripts;
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
    /// <summary>
    /// Responbsible for updating FoW material offset dependent on 
    /// position and intensity of movement
    /// </summary>
    public class FogOfWarOffsetOnMove : MonoBehaviour
    {
        /// <summary>
        ///     FoW material that should be moved.
        /// </summary>
        [SerializeField]
        private Material fowMaterial;
        [SerializeField]
        private float xMovementRatio = 0.05f;
        [SerializeField]
        private float yMovementRatio = 0.1f;
        [SerializeField]
        private string shaderPropertyName = "_DiffuseTex";

        public void SetMaterial(Material material) {
            fowMaterial = material;
        }

        public Vector2 CalculateOffset(Vector3 previousPosition, Vector3 newPosition)
        {
            float xMovement = newPosition.x - previousPosition.x;
            // World Z drives the texture's V offset because movement is measured on the XZ plane.
            float yMovement = newPosition.z - previousPosition.z;

            // Example: with the default ratios, a move of 2 in X and 1 in Z gives an offset of
            // (0.1, 0.1).
            return new Vector2(xMovement * xMovementRatio, yMovement * yMovementRatio);
        }

        public void UpdateTexture(Vector3 previousPosition, Vector3 newPosition) {
            Vector2 moveFactor = CalculateOffset(previousPosition, newPosition);

            // The delta accumulates onto the material's current offset and goes through
            // MaterialUVMover.Clamp with bounds 0 and 1.
            moveFactor = MaterialUVMover.Clamp(fowMaterial.GetTextureOffset(shaderPropertyName) + moveFactor, 0, 1);
            fowMaterial.SetTextureOffset(shaderPropertyName, moveFactor);
        }
    }
}
