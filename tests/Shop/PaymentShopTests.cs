/*
 * Starts the root context and makes sure the PaymentShopDialog prefab from Resources carries a
 * PaymentShopDialogView whose serialized references Fill has set. It then opens the dialog through
 * OpenDialogSignal and checks the listed packages and a purchase through the payment service.
 * Packages come from Package, whose price text is "$" plus the gem amount. Dispose resets
 * EngineLoop after each test.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using com.elroria.warlands.account.signals;
using com.elroria.warlands.gameplay.paymentShop;
using com.elroria.warlands.startup;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiWidgets.UIHelpers;
using com.elroria.warlands.utils;
using Core.Payment;
using strange.extensions.context.impl;
using strange.extensions.injector.api;
using UnityEngine;
using Xunit;

namespace Tests.Shop
{
	/// <summary>
	/// The payment shop dialog in the started program: it lists the shop model's packages, and a
	/// purchase through the payment module (started as after login) ends unpaid at the store stand-in.
	/// </summary>
	public class PaymentShopTests : IDisposable
	{
		public void Dispose()
		{
			EngineLoop.Reset();
		}

		/// <summary>
		/// For Package("gems_1", 100), the gem amount and the original amount are both 100, and the
		/// price text is "$100".
		/// </summary>
		static PaymentPackageVO Package(string id, int hardCurrency)
		{
			return new PaymentPackageVO { ProductIdentifier = id, HardCurrency = hardCurrency, HardCurrencyOriginal = hardCurrency, ShopData = new Price("$" + hardCurrency) };
		}

		/// <summary>
		/// Only the price text varies. Title and description are empty, and the currency is always
		/// USD.
		/// </summary>
		class Price : IShopData
		{
			public Price(string price) { PriceAsString = price; }
			public string PriceAsString { get; private set; }
			public string Title { get { return ""; } }
			public string Description { get { return ""; } }
			public string Currency { get { return "USD"; } }
		}

		/// <summary>
		/// The dialog's prefab as the asset would hold it: the shop's own references filled with
		/// blank objects (the engine stand-in's placeholder prefab carries none).
		/// </summary>
		static void Fill(Component component, PaymentShopDialogView view)
		{
			// Walks from the component's type up through its base types while they stay in the
			// view's namespace. This covers the shop's own fields and not the engine's base
			// classes.
			for (Type type = component.GetType(); type.Namespace == typeof(PaymentShopDialogView).Namespace; type = type.BaseType)
			{
				// DeclaredOnly makes each level of the walk see only its own fields, so no field
				// is filled twice.
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// Only public fields and fields marked SerializeField are filled, as the
					// engine would serialize them.
					if (!field.IsPublic && !field.IsDefined(typeof(SerializeField)))
						continue;
					// A reference to the dialog view is set to the view itself rather than to a
					// new object.
					if (field.FieldType == typeof(PaymentShopDialogView))
						field.SetValue(component, view);
					else if (field.FieldType == typeof(Sprite[]))
						field.SetValue(component, new Sprite[3]);
					else if (typeof(Component).IsAssignableFrom(field.FieldType) || field.FieldType == typeof(GameObject))
					{
						// Each component or GameObject field gets its own child object named after
						// the field, under the component being filled.
						var child = new GameObject(field.Name);
						child.transform.SetParent(component.transform, false);
						// A GameObject field stores the child itself. A component field reuses a
						// component the new child already has, such as its transform, and adds one
						// only when it is missing.
						Component value = field.FieldType == typeof(GameObject) ? null : child.GetComponent(field.FieldType) ?? child.AddComponent(field.FieldType);
						field.SetValue(component, value == null ? (object)child : value);
						// Shop item components are hidden at once and filled in turn, so a
						// template item's own references are set too.
						if (value is AShopItemComponent)
						{
							child.SetActive(false);
							Fill(value, view);
						}
					}
				}
			}
		}

		static IInjectionBinder StartWithShopPrefab()
		{
			EngineLoop.Reset();
			var root = new GameObject("GameStrangeContextView");
			var contextView = root.AddComponent<GameStrangeContextView>();
			new GameObject("Canvas").AddComponent<CanvasView>().transform.SetParent(root.transform, false);
			EngineLoop.RunFrame();
			Singleton<SpriteProvider>.CreateInstance();
			GameObject prefab = Resources.Load<GameObject>("PaymentShopDialog");
			// The prefab is filled only when it lacks the view, so calling this twice, as the last
			// test does, does not add a second view.
			if (prefab.GetComponent<PaymentShopDialogView>() == null)
				Fill(prefab.AddComponent<PaymentShopDialogView>(), prefab.GetComponent<PaymentShopDialogView>());
			return ((SingleContextSignalCommandMediationContext)contextView.context).InjectionBinder;
		}

		static PaymentShopDialogView OpenShop(IInjectionBinder binder)
		{
			// Opens the dialog's Default variant in front, then runs two frames so that the view
			// and its items are built before the search.
			binder.GetInstance<OpenDialogSignal>().Dispatch(new OpenDialogVO(new ScreenIdentifier("PaymentShopDialog", "Default")), DialogPriority.ForceForeground);
			EngineLoop.RunFrames(2);
			return UnityEngine.Object.FindObjectOfType<PaymentShopDialogView>();
		}

		[Fact]
		public void TheDialogListsTheModelsPackagesSmallestFirst()
		{
			IInjectionBinder binder = StartWithShopPrefab();
			binder.GetInstance<ShopModel>().SetPackages(new[] { Package("gems_2", 500), Package("gems_1", 100) });

			PaymentShopDialogView view = OpenShop(binder);

			// The prefab's item template stays hidden; the listed items are its shown copies.
			var items = Array.FindAll(view.GetComponentsInChildren<BasicShopItemComponent>(true), i => i.gameObject.activeSelf);
			Assert.Equal(new[] { "gems_1", "gems_2" }, Array.ConvertAll(items, i => i.ItemId));
			Assert.Equal("$100", Array.Find(items, i => i.ItemId == "gems_1").BuyButtonText);
		}

		[Fact]
		public void BuyingAPackageEndsUnpaidAndTheDialogMayBuyAgain()
		{
			IInjectionBinder binder = StartWithShopPrefab();
			binder.GetInstance<ShopModel>().SetPackages(new[] { Package("gems_1", 100) });
			// The payment module is started before the service is resolved, since the last test
			// shows this start binds the service.
			binder.GetInstance<InitializePaymentCoreModuleSignal>().Dispatch();
			var paymentService = binder.GetInstance<IPaymentService>();
			var results = new List<string>();
			// Success and failure go into one list, so Assert.Single proves the purchase ended
			// exactly once.
			paymentService.OnPurchaseSuccess += id => results.Add("paid " + id);
			paymentService.OnPurchaseFailed += error => results.Add(error.Message);
			PaymentShopDialogView view = OpenShop(binder);

			view.OnBuyButtonClicked("gems_1");

			Assert.Single(results);
			Assert.StartsWith("Unpaid", results[0]);
			var mediator = view.GetComponent<PaymentShopDialogMediator>();
			// The mediator is no longer buying after the failure, so another purchase can start.
			Assert.False(mediator.IsBuying);
		}

		/// <summary>
		/// Only one payment module may exist; a second start (as after a restart of the program's
		/// context) takes the first one down and binds a service of its own.
		/// </summary>
		[Fact]
		public void ASecondStartReplacesThePaymentModule()
		{
			// Each call to StartWithShopPrefab builds a new root context, so this simulates a
			// restart.
			IInjectionBinder first = StartWithShopPrefab();
			first.GetInstance<InitializePaymentCoreModuleSignal>().Dispatch();
			IPaymentService firstService = first.GetInstance<IPaymentService>();

			IInjectionBinder second = StartWithShopPrefab();
			second.GetInstance<InitializePaymentCoreModuleSignal>().Dispatch();

			// After the second start, the first binder no longer has any payment service binding.
			Assert.Null(first.GetBinding<IPaymentService>());
			Assert.NotSame(firstService, second.GetInstance<IPaymentService>());
			Assert.True(second.GetInstance<IPaymentService>().IsInitialized);
		}
	}
}
