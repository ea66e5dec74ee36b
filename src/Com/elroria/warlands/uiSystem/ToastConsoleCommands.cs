/*
 * Console commands for testing toasts. Register stores the signal, registers the class's handler
 * methods with the command handler system and fills a list of two sample toasts; ToastShow
 * dispatches a random one. Register must run before ToastShow, since both static fields start
 * null.
 */
using System.Collections.Generic;
using Opencoding.CommandHandlerSystem;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using UnityEngine;

namespace com.elroria.warlands.uiSystem
{
	public class ToastConsoleCommands
	{
		static ShowToastSignal showToastSignal;
		static List<ToastVO> toasts;

		public ToastConsoleCommands() { }

		public static void Register(ShowToastSignal toastSignal)
		{
			showToastSignal = toastSignal;
			CommandHandlers.RegisterCommandHandlers(typeof(ToastConsoleCommands));

			toasts = new List<ToastVO>();

			var toast1 = new ToastVO("Toast Hawaii", "I'm delicious", ToastIconType.HeroLvlUp, KingdomType.Limbo, null);
			var toast2 = new ToastVO("Recruitment Complete", "25 Axemen", ToastIconType.HeroArrives, KingdomType.Limbo, null);
			toasts.Add(toast1);
			toasts.Add(toast2);
		}

		[CommandHandler(Description = "Switch to show Debug Graphics for the Walls/Towers/Gate")]
		public static void ToastShow()
		{
			// UnityEngine.Random.Range with int arguments excludes the maximum, so the index stays
			// between 0 and Count - 1.
			int randomIndex = Random.Range(0, toasts.Count);
			var toast = toasts[randomIndex];
			showToastSignal.Dispatch(toast);

		}
	}
}
