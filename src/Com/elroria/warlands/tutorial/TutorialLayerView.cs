using System;
using com.elroria.warlands.tutorial.vos;
using com.elroria.warlands.uiSystem;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace com.elroria.warlands.tutorial
{
	/// <summary>
	/// The canvas layer above the screens that shows what a running tutorial points out: the
	/// advisor with its text, the indicator arrow, the spotlight, and the blocker that swallows
	/// input. Its advisor buttons raise the two click events.
	/// </summary>
	public class TutorialLayerView : View
	{
		public event Action AdvisorButtonClicked;
		public event Action AdvisorSecondButtonClicked;

		public AdvisorVO Advisor { get; private set; }
		public IndicatorArrowVO IndicatorArrow { get; private set; }
		public bool SpotlightShown { get; private set; }
		public bool BlockerActive { get; private set; }

		/// <summary>
		/// The layer places itself on the canvas (kept across scene loads), which then holds it as
		/// its tutorial layer.
		/// </summary>
		protected override void Awake()
		{
			base.Awake();
			CanvasView.Instance.RegisterTutorialLayer(gameObject);
		}

		public void ShowAdvisor(AdvisorVO advisor)
		{
			Advisor = advisor;
			Debug.Log("Tutorial advisor: " + advisor.TextId);
		}

		public void HideAdvisor()
		{
			Advisor = null;
		}

		public void ShowIndicatorArrow(IndicatorArrowVO arrow)
		{
			IndicatorArrow = arrow;
			Debug.Log("Tutorial arrow at " + arrow.TutorialRegistryName);
		}

		public void HideIndicatorArrow()
		{
			IndicatorArrow = null;
		}

		public void ShowSpotlight()
		{
			SpotlightShown = true;
		}

		public void HideSpotlight()
		{
			SpotlightShown = false;
		}

		public void SetBlocker(bool active)
		{
			BlockerActive = active;
		}

		/// <summary>
		/// Called by the advisor's buttons; only while the advisor is shown.
		/// </summary>
		public void OnAdvisorButtonClick(bool secondButton)
		{
			if (Advisor == null)
			{
				return;
			}
			Action clicked = secondButton ? AdvisorSecondButtonClicked : AdvisorButtonClicked;
			if (clicked != null)
			{
				clicked();
			}
		}
	}
}
