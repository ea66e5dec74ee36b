using System;
using com.elroria.warlands.tutorial.vos;
using com.elroria.warlands.uiSystem;
using HutongGames.PlayMaker;
using UnityEngine;

namespace com.elroria.warlands.tutorial.playmaker
{
	/// <summary>
	/// Shows an arrow pointing or indicating something on screen
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[HutongGames.PlayMaker.Tooltip("Shows an arrow indicating a screen component.")]
	public class IndicatorArrowScreenAction : PlaymakerTutorialFSMAction
	{
		public FsmString ScreenAssetIdentification;
		public FsmString ScreenUniqueIdentification;
		public FsmString ComponentName;
		public FsmBool ObjectInWorldspace;
		public ScreenAnimationType PointerPosition;
		public FsmFloat DistanceToMove;
		public FsmVector2 OffsetToCenter;
		public FsmFloat DurationPerLoop;
		public FsmVector3 ArrowScale;

		public override void OnEnter()
		{
			// Without a screen asset id, ComponentName is used as the full registry key.
			string screenElement = ComponentName.Value;

			// When Screen name is given, we need to grab the screen element of the registrable component, otherwise we pick the given ComponentName as it is
			if (!ScreenAssetIdentification.IsNone &&
				!String.IsNullOrEmpty(ScreenAssetIdentification.Value))
			{
				// The key must be built the same way as when the screen registered its components,
				// or the arrow finds no target.
				screenElement = TutorialRegistryComponentsModel.GetScreenKey(new ScreenIdentifier(ScreenAssetIdentification.Value, ScreenUniqueIdentification.Value),
					ComponentName.Value);
			}
			// The arrow's settings travel in one value object handed to the command.
			IndicatorArrowVO onVO = new IndicatorArrowVO(screenElement, PointerPosition, DistanceToMove.Value, ObjectInWorldspace.Value)
			{
				Duration = DurationPerLoop.Value,
				OffsetFromTargetCenter = OffsetToCenter.Value,
				Scale = ArrowScale.Value
			};
			manager.ExecuteActionCommand(TutorialActionType.IndicatorArrow, onVO);
			Finish();
		}
	}
}
