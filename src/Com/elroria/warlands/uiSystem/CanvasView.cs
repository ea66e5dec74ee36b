using com.elroria.warlands.uiSystem.components;
using com.elroria.warlands.uiSystem.layers;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace com.elroria.warlands.uiSystem
{
	/// <summary>
	/// The UI canvas of the start scene with its camera and layers, from the lowest panel layer up
	/// to the tool panels. There is one; Instance finds it.
	/// </summary>
	public class CanvasView : View
	{
		public const float DefaultRenderDepth = 10f;

		[SerializeField]
		private Camera uiCamera;

		private Canvas canvas;
		private GameObject tutorialLayer;

		public static CanvasView Instance { get; private set; }

		public Camera UICamera
		{
			get { return uiCamera; }
		}

		public bool TutorialLayerRegistered
		{
			get { return tutorialLayer != null; }
		}

		protected override void Awake()
		{
			Instance = this;
			// The canvas is a root object (the screens' code reads it from their hierarchy's root),
			// kept across scene loads as the root context is.
			DontDestroyOnLoad(gameObject);
			canvas = GetComponent<Canvas>() ?? gameObject.AddComponent<Canvas>();
			base.Awake();
			if (uiCamera == null)
				CreateSceneContent();
		}

		protected override void OnDestroy()
		{
			if (Instance == this)
				Instance = null;
			base.OnDestroy();
		}

		public void Show()
		{
			canvas.enabled = true;
		}

		public void Hide()
		{
			canvas.enabled = false;
		}

		public void RegisterTutorialLayer(GameObject layer)
		{
			tutorialLayer = layer;
			layer.transform.SetParent(transform, false);
		}

		public void HideTutorialLayer()
		{
			if (tutorialLayer != null)
				tutorialLayer.SetActive(false);
		}

		/// <summary>
		/// What the start scene holds under its canvas: the camera and the layers in drawing order
		/// (the dialogs between the resource panel and the priority panels).
		/// </summary>
		private void CreateSceneContent()
		{
			uiCamera = AddChild<Camera>("UICamera");
			uiCamera.depth = DefaultRenderDepth;
			AddPanelLayer<PanelLayerView>(PanelLayerEnum.LowPrioPanelLayer);
			AddPanelLayer<PanelLayerView>(PanelLayerEnum.WorldAnchoredPanels);
			AddPanelLayer<PanelLayerView>(PanelLayerEnum.HUDPanels);
			AddPanelLayer<PanelLayerView>(PanelLayerEnum.ResourcePanel);
			AddChild<DialogLayerView>("DialogLayer");
			AddPanelLayer<PriorityPanelsLayerView>(PanelLayerEnum.PriorityPanels);
			AddPanelLayer<CallOutPanelLayerView>(PanelLayerEnum.CallOutPanel);
			AddPanelLayer<PanelLayerView>(PanelLayerEnum.ToolPanel);
		}

		private void AddPanelLayer<T>(PanelLayerEnum layer) where T : PanelLayerView
		{
			AddChild<T>(layer.ToString()).Layer = layer;
		}

		private T AddChild<T>(string childName) where T : Component
		{
			var child = new GameObject(childName);
			child.transform.SetParent(transform, false);
			return child.AddComponent<T>();
		}
	}
}
