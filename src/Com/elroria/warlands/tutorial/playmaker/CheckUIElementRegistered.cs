/*
 * Builds a registry key once on entry, then fires IfRegistered or IfNotRegistered depending on
 * whether the tutorial registry holds a component under that key. With a screen asset id set, the
 * key comes from GetScreenKey, combining the screen identifier and ComponentName; otherwise
 * ComponentName alone is the key.
 */
using System;
using com.elroria.warlands.uiSystem;
using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{
	/// <summary>
	/// Checks if the requested element is already available in the UI element list.
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Checks if an UI element is already registered in the UI element map")]
	public class CheckUIElementRegistered : PlaymakerTutorialFSMAction
	{
		public FsmString ScreenAssetIdentification;
		public FsmString ScreenUniqueIdentification;
		public FsmString ComponentName;
		public FsmBool EveryFrame;

		public FsmEvent IfRegistered;
		public FsmEvent IfNotRegistered;

		private string component;
		private ScreenIdentifier identifier;

		public override void OnEnter()
		{
			// IsNone covers an unset FSM variable and the string test covers an empty value;
			// either case falls back to the bare component name.
			if (!ScreenAssetIdentification.IsNone &&
			!String.IsNullOrEmpty(ScreenAssetIdentification.Value))
			{
				identifier = new ScreenIdentifier(ScreenAssetIdentification.Value, ScreenUniqueIdentification.Value);;
				component = TutorialRegistryComponentsModel.GetScreenKey(identifier,
				ComponentName.Value);
			}
			else
			{
				component = ComponentName.Value;
			}

			Check();
			if (EveryFrame.Value == false)
			{
				Finish();
			}
		}

		public override void OnUpdate()
		{
			Check();
		}

		void Check()
		{
			// The key is fixed on entry, so per-frame checks follow registration changes only, not
			// later edits to the input strings.
			if (TutorialRegistryComponentsModel.Instance.IsComponentRegistered(component))
			{
				Fsm.Event(IfRegistered);
			}
			else
			{
				Fsm.Event(IfNotRegistered);
			}
		}
	}
}
