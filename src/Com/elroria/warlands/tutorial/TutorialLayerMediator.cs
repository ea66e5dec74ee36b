/*
 * Connects the tutorial signals to TutorialLayerView. In OnRegister, each show, hide and blocker
 * signal gets the view's matching method as its listener, and the view's two advisor click events
 * are made to dispatch the two click signals. OnRemove undoes exactly these pairs. The view raises
 * its click events only while an advisor is set, so the click signals fire only while the advisor
 * shows.
 */
using com.elroria.warlands.tutorial.signal;
using strange.extensions.mediation.impl;

namespace com.elroria.warlands.tutorial
{
	/// <summary>
	/// Shows on the tutorial layer what the tutorial commands ask for, and passes the advisor's
	/// button clicks on to the tutorial.
	/// </summary>
	public class TutorialLayerMediator : Mediator
	{
		[Inject]
		public TutorialLayerView View { private get; set; }

		[Inject]
		public ShowAdvisorSignal ShowAdvisorSignal { private get; set; }

		[Inject]
		public HideAdvisorSignal HideAdvisorSignal { private get; set; }

		[Inject]
		public TutorialIndicatorArrowSignal TutorialIndicatorArrowSignal { private get; set; }

		[Inject]
		public TutorialIndicatorArrowOffSignal TutorialIndicatorArrowOffSignal { private get; set; }

		[Inject]
		public TutorialSpotlightSignal TutorialSpotlightSignal { private get; set; }

		[Inject]
		public TutorialSpotlightOffSignal TutorialSpotlightOffSignal { private get; set; }

		[Inject]
		public TutorialBlockerSignal TutorialBlockerSignal { private get; set; }

		[Inject]
		public AdvisorButtonClickedSignal AdvisorButtonClickedSignal { private get; set; }

		[Inject]
		public AdvisorSecondButtonClickedSignal AdvisorSecondButtonClickedSignal { private get; set; }

		public override void OnRegister()
		{
			base.OnRegister();
			ShowAdvisorSignal.AddListener(View.ShowAdvisor);
			HideAdvisorSignal.AddListener(View.HideAdvisor);
			TutorialIndicatorArrowSignal.AddListener(View.ShowIndicatorArrow);
			TutorialIndicatorArrowOffSignal.AddListener(View.HideIndicatorArrow);
			TutorialSpotlightSignal.AddListener(View.ShowSpotlight);
			TutorialSpotlightOffSignal.AddListener(View.HideSpotlight);
			TutorialBlockerSignal.AddListener(View.SetBlocker);
			// The signal's Dispatch is added as a method-group delegate. The -= in OnRemove builds
			// an equal delegate with the same target and method, so it removes this subscription.
			View.AdvisorButtonClicked += AdvisorButtonClickedSignal.Dispatch;
			View.AdvisorSecondButtonClicked += AdvisorSecondButtonClickedSignal.Dispatch;
		}

		public override void OnRemove()
		{
			// Every AddListener and += in OnRegister has its counterpart below. If one is left
			// out, that signal or event keeps calling into this view or mediator after the
			// mediator is removed.
			base.OnRemove();
			ShowAdvisorSignal.RemoveListener(View.ShowAdvisor);
			HideAdvisorSignal.RemoveListener(View.HideAdvisor);
			TutorialIndicatorArrowSignal.RemoveListener(View.ShowIndicatorArrow);
			TutorialIndicatorArrowOffSignal.RemoveListener(View.HideIndicatorArrow);
			TutorialSpotlightSignal.RemoveListener(View.ShowSpotlight);
			TutorialSpotlightOffSignal.RemoveListener(View.HideSpotlight);
			TutorialBlockerSignal.RemoveListener(View.SetBlocker);
			View.AdvisorButtonClicked -= AdvisorButtonClickedSignal.Dispatch;
			View.AdvisorSecondButtonClicked -= AdvisorSecondButtonClickedSignal.Dispatch;
		}
	}
}
