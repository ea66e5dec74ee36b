using com.elroria.warlands.account.enums;
using com.elroria.warlands.account.signals;
using com.elroria.warlands.facebook.account;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.startup;
using Com.Quabeto.Core.Protocol.Facebook;
using Core.Net;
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
		static IInjectionBinder Start()
		{
			EngineLoop.Reset();
			var view = new GameObject("GameStrangeContextView").AddComponent<GameStrangeContextView>();
			EngineLoop.RunFrame();
			return ((SingleContextSignalCommandMediationContext)view.context).InjectionBinder;
		}

		[Fact]
		public void ALoginThatIsNotLoggedInReportsTheCancelledSwitchAndAsksForNoMapping()
		{
			try
			{
				IInjectionBinder binder = Start();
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

		/// <summary>
		/// The server's mapping reply (core command 1022): "no mapping" asks to set one only while
		/// signed in; a code it does not know is reported as a mapping error.
		/// </summary>
		[Fact]
		public void AMappingReplyWithoutMappingAsksNothingWhileSignedOutAndAnUnknownCodeIsAnError()
		{
			try
			{
				IInjectionBinder binder = Start();
				bool setMappingAsked = false;
				var errors = new System.Collections.Generic.List<uint>();
				binder.GetInstance<NoFacebookAccountMappingSignal>().AddListener(() => setMappingAsked = true);
				binder.GetInstance<FacebookGetMappingErrorSignal>().AddListener(errors.Add);
				var reply = binder.GetInstance<LohmClientResponseSignal>();

				reply.Dispatch(new BinaryServerCommand(1022, new FacebookGetMappingResponseMsg { ResponseCode = 10053 }.ToBytes()));
				reply.Dispatch(new BinaryServerCommand(1022, new FacebookGetMappingResponseMsg { ResponseCode = 10099 }.ToBytes()));

				Assert.False(setMappingAsked);
				Assert.Equal(new uint[] { 10099 }, errors);
			}
			finally
			{
				EngineLoop.Reset();
			}
		}
	}
}
