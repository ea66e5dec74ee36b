/*
 * Works out which grid area a camera can see, and casts rays from screen points into the physics
 * scene. CalculateVisibleRect projects the four screen corners onto the ground plane and takes
 * their x/z bounding box. It converts that box's corners to hex coordinates and pads them by two
 * tiles. Without a terrain manager, the result is also capped to a maximum size and stays centred
 * on the original. The Raycast helpers return every hit along the ray through a given screen
 * point.
 */
using com.elroria.warlands.gameplay.worldmap;
using com.elroria.warlands.utils.helpers;
using UnityEngine;

namespace com.elroria.warlands.gameplay.location.view.camera
{
    public class CameraTools
    {
        #region Static Members

        /// <summary>
        /// These caps are in tile units and apply only when no terrain manager is passed.
        /// </summary>
        private const int VisibleRectMaxHeight = 100;
        private const int VisibleRectMaxWidth = 60;
        /// <summary>
        /// Tiles added on each side of the computed rect. For example, hex x from 10 to 30 becomes
        /// 8 to 32.
        /// </summary>
        private const float TileBorder = 2f;
        /// <summary>
        /// A horizontal plane through the origin at y = 0, used as the ground that the corner rays
        /// are projected onto.
        /// </summary>
        private static Plane intersectPlane = new Plane(Vector3.up, Vector3.zero);

        #endregion Static Members

        #region Public Methods
        public static Rect CalculateVisibleRect(Camera camera, ChunkTerrainManager terrainManager = null)
        {
            // Screen pixel coordinates start at the bottom left, so (pixelWidth, pixelHeight) is
            // the top right corner.
            Ray upperRightRay = camera.ScreenPointToRay(new Vector3(camera.pixelWidth, camera.pixelHeight, 0));
            Ray lowerRightRay = camera.ScreenPointToRay(new Vector3(camera.pixelWidth, 0, 0));
            Ray upperLeftRay = camera.ScreenPointToRay(new Vector3(0, camera.pixelHeight, 0));
            Ray lowerLeftRay = camera.ScreenPointToRay(new Vector3(0, 0, 0));

            float upperRightEnter;
            // The bool result is not used; enter is taken as the distance along the ray to the
            // ground point.
            intersectPlane.Raycast(upperRightRay, out upperRightEnter);

            float lowerRightEnter;
            intersectPlane.Raycast(lowerRightRay, out lowerRightEnter);

            float upperLeftEnter;
            intersectPlane.Raycast(upperLeftRay, out upperLeftEnter);

            float lowerLeftEnter;
            intersectPlane.Raycast(lowerLeftRay, out lowerLeftEnter);

            Vector3 upperRightPoint = upperRightRay.GetPoint(upperRightEnter);
            Vector3 lowerRightPoint = lowerRightRay.GetPoint(lowerRightEnter);
            Vector3 upperLeftPoint = upperLeftRay.GetPoint(upperLeftEnter);
            Vector3 lowerLeftPoint = lowerLeftRay.GetPoint(lowerLeftEnter);

            // A tilted view projects to a four-sided shape rather than a rectangle, and these min
            // and max values keep its outer extents.
            float minX = WarMath.Min(upperRightPoint.x, lowerRightPoint.x, upperLeftPoint.x, lowerLeftPoint.x);
            float maxX = WarMath.Max(upperRightPoint.x, lowerRightPoint.x, upperLeftPoint.x, lowerLeftPoint.x);
            float minZ = WarMath.Min(upperRightPoint.z, lowerRightPoint.z, upperLeftPoint.z, lowerLeftPoint.z);
            float maxZ = WarMath.Max(upperRightPoint.z, lowerRightPoint.z, upperLeftPoint.z, lowerLeftPoint.z);

            // The first corner pairs the minimum x with the maximum z, and the second pairs the
            // opposite. Their converted values are then used as min and max for Rect.MinMaxRect.
            IntVector2 bottomLeft = WorldMapHelper.UnityPositionToHexCoordinate(new Vector3(minX, 0, maxZ));
            IntVector2 topRight = WorldMapHelper.UnityPositionToHexCoordinate(new Vector3(maxX, 0, minZ));

            Rect rect = Rect.MinMaxRect(bottomLeft.x - TileBorder, bottomLeft.y - TileBorder, topRight.x + TileBorder, topRight.y + TileBorder);

            // With a terrain manager, the padded rect is returned without any size cap.
            if (terrainManager != null)
                return rect;

            // Emergency fix for strange side effects at large zoom levels
            if (rect.height > VisibleRectMaxHeight)
            {
                // Moves the rect's minimum y up by half the excess and then sets the height to the cap.
                // The resulting area is centred on the original one.
                rect.y += (rect.height - VisibleRectMaxHeight) / 2f;
                rect.height = VisibleRectMaxHeight;
            }

            if (rect.width > VisibleRectMaxWidth)
            {
                // Moves the rect's minimum x right by half the excess, so the capped area stays
                // centred. For example, a width of 80 gives x += 10 and a width of 60.
                float halfDiff = (rect.width - VisibleRectMaxWidth) / 2f;
                rect.x += halfDiff;
                rect.width = VisibleRectMaxWidth;
            }

            return rect;
        }

	    public static RaycastHit[] Raycast(Camera camera, Vector3 position)
	    {
            Ray ray = camera.ScreenPointToRay(position);
            // Returns every collider the ray passes through, not only the nearest one.
            return Physics.RaycastAll(ray);
	    }

	    public static RaycastHit[] Raycast(Camera camera, Vector3 position, LayerMask layerMask)
	    {
            Ray ray = camera.ScreenPointToRay(position);
            // Uses the same screen ray with unlimited length, but only reports colliders on layers
            // in layerMask.
            return Physics.RaycastAll(ray, float.PositiveInfinity, layerMask);
	    }

        #endregion Public Methods
    }
}
