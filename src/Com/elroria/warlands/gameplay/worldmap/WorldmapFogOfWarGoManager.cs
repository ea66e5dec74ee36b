/*
 * Keeps a fog-of-war camera and quad following the world map camera. Start uses the active game
 * camera if none is serialized and reparents the fog camera beside it at a fixed height. It then
 * resizes the render texture to the screen aspect, gathers the offset movers on this object, and
 * sizes and places the quad. Each LateUpdate copies the main camera's X and Z onto the fog camera
 * and hands the old and new positions to every FogOfWarOffsetOnMove, so their textures scroll with
 * the movement. The toggle signal flips the quad on and off.
 */
using com.elroria.materialScripts;
using com.elroria.warlands.gameplay.gameEntity;
using com.elroria.warlands.utils.helpers;
using UnityEngine;
using com.elroria.warlands.scenes;

namespace com.elroria.warlands.gameplay.worldmap
{
    public class WorldmapFogOfWarGoManager : AWorldMapGOManager
    {
        [SerializeField]
        private Transform worldmapCamera;
        [SerializeField]
        private Material fowMaterial;
        [SerializeField]
        private Transform fowCamera;
        [SerializeField]
        private Transform fowQuad;
        [SerializeField]
        private RenderTexture renderTexture;

        private Vector3 previousCameraPos;

        [SerializeField]
        private float fowQuadYOffset = 0.65f;
        [SerializeField]
        private float fowYCameraPosition = 20;
        [SerializeField]
        private float renderTextureSize = 20f;

        private Vector3 fowCameraPosition = new Vector3();

        private FogOfWarOffsetOnMove[] offsetMovers;

        protected override void Start()
        {
            if (worldmapCamera == null)
            {
                worldmapCamera = GameCameraProviderReader.ActiveGameCamera.transform;
            }

            // SetupFoWCamera stores the fixed height before UpdateFoWCameraPosition writes it. The
            // texture and quad sizes both come from the fog camera's orthographic size.
            SetupFoWCamera();
            CreateRenderTexture();
            InitializeOffsetMover();
            UpdateFoWCameraPosition();
            SetupFowQuad();

            if (ToggleFogOfWarSignal != null) {
                ToggleFogOfWarSignal.AddListener(OnToggleFogOfWar);
            }
        }

        private void InitializeOffsetMover()
        {
            offsetMovers = gameObject.GetComponents<FogOfWarOffsetOnMove>();
        }

        private void OnToggleFogOfWar() {
            fowQuad.gameObject.SetActive(!fowQuad.gameObject.activeSelf);
        }

        protected void LateUpdate()
        {
            // Capturing the position before the fog camera moves gives the per-frame delta that
            // the offset movers scroll by.
            previousCameraPos = fowCamera.position;
            
            UpdateFoWCameraPosition();
            UpdateFoWPosition();

            UpdateOffsetMovers(previousCameraPos);
        }

        private void UpdateOffsetMovers(Vector3 previousPos)
        {
            for (int i = 0; i < offsetMovers.Length; i++)
            {
                offsetMovers[i].UpdateTexture(previousPos, fowCamera.position);
            }
        }

        private void CreateRenderTexture()
        {
            var renderTextureSizes = CalculateRenderTextureSize();

            if (renderTexture.height != renderTextureSizes.y)
            {
                renderTexture.width = renderTextureSizes.x;
                renderTexture.height = renderTextureSizes.y;
            }
        }

        private void SetupFowQuad()
        {
            Vector2 quadSize = CalculateQuadSize();

            fowQuad.localScale = new Vector3(quadSize.x, quadSize.y, 1);
            fowQuad.localPosition = Vector3.zero;
            // The local position is zeroed first, then world Y is forced to fowQuadYOffset while X
            // and Z are kept.
            fowQuad.position = new Vector3(fowQuad.position.x, fowQuadYOffset, fowQuad.position.z);
        }

        private void SetupFoWCamera()
        {
            if (fowCamera != null)
            {
                fowCamera.SetParent(worldmapCamera.parent);
                // Only Y of the cached position is set here; X and Z are copied from the main
                // camera every frame.
                fowCameraPosition.y = fowYCameraPosition;
            }
            else
            {
                return;
            }
        }

        private void UpdateFoWPosition()
        {
        }

        private IntVector2 CalculateRenderTextureSize()
        {
            var renderCam = fowCamera.GetComponent<Camera>();
            // Example: an orthographic size of 5.7 truncates to 5, and 5 times 20 gives a height
            // of 100. On a 1920x1080 screen, integer division then gives a width of 177.
            int renderTextureSizeY = (int)((int)renderCam.orthographicSize * renderTextureSize);
            int renderTextureSizeX = (renderTextureSizeY * Screen.width) / Screen.height;

            return new IntVector2(renderTextureSizeX, renderTextureSizeY);
        }

        private Vector2 CalculateQuadSize()
        {
            var renderCam = fowCamera.GetComponent<Camera>();
            // An orthographic camera sees twice its size vertically, so a size of 5 gives a quad
            // 10 high and about 17.78 wide at 16:9.
            float quadHeight = renderCam.orthographicSize * 2;
            float quadWidth = quadHeight * Screen.width / Screen.height;

            Vector2 quadSize = new Vector2(quadWidth, quadHeight);
            return quadSize;
        }

        private void UpdateFoWCameraPosition()
        {
            Vector3 cameraPos = worldmapCamera.position;
            fowCameraPosition.x = cameraPos.x;
            fowCameraPosition.z = cameraPos.z;
            // Writing the cached vector keeps Y at fowYCameraPosition, whatever height the main
            // camera is at.
            fowCamera.position = fowCameraPosition;
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            if (fowCamera != null)
            {
                // Start moves the fog camera out of this object's hierarchy, so it has to be
                // destroyed explicitly.
                Destroy(fowCamera.gameObject);
            }
        }
    }
}
