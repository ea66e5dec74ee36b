using com.elroria.warlands.account.enums;
using com.elroria.warlands.account.signals;
using com.elroria.warlands.facebook.account;
using com.elroria.warlands.startup;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;

namespace Tests.Shop
{
	/// <summary>
	/// The Facebook login command as FacebookConfig binds it: with the sign-in stand-in, which is
	/// never logged in, the login counts as cancelled and the account stays as it is.
	/// </summary>
	public class FacebookLoginTests
	{
		[Fact]
		public void ALoginThatIsNotLoggedInReportsTheCancelledSwitchAndAsksForNoMapping()
		{
			EngineLoop.Reset();
			try
			{
				var view = new GameObject("GameStrangeContextView").AddComponent<GameStrangeContextView>();
				EngineLoop.RunFrame();
				IInjectionBinder binder = ((SingleContextSignalCommandMediationContext)view.context).InjectionBinder;
				var failures = new System.Collections.Generic.List<AccountChangeErrorLocaType>();
				bool mappingAsked = false;
				binder.GetInstance<FacebookAccountSwitchFailureSignal>().AddListener(failures.Add);
				binder.GetInstance<GetFacebookMappingRequestSignal>().AddListener(() => mappingAsked = true);

				binder.GetInstance<FacebookLoginSignal>().Dispatch();
				EngineLoop.RunFrame();

				Assert.Equal(new[] { AccountChangeErrorLocaType.FBLoginErrorOrCancel }, failures);
				Assert.False(mappingAsked);
			}
			finally
			{
				EngineLoop.Reset();
			}
		}
	}
}
