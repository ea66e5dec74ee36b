using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.scenes.model;
using com.elroria.warlands.scenes.signal;
using strange.extensions.command.impl;

namespace com.elroria.warlands.scenes.controller
{
	/// <summary>
	/// Switches between the castle and the world map of a kingdom: from the location scene (the own
	/// castle or a visited one) to the world map, from anywhere else (the world map's "go to castle")
	/// to the own castle of that kingdom. Either way the own area of that kingdom becomes the active
	/// area, as the world map reads the selected hero from it.
	/// </summary>
	public class SwitchSceneCommand : Command
	{
		[Inject]
		public KingdomType KingdomType { private get; set; }

		[Inject]
		public ISceneModelReader SceneModel { private get; set; }

		[Inject]
		public GameEntityModel GameEntityModel { private get; set; }

		[Inject]
		public LoadSceneSignal LoadSceneSignal { private get; set; }

		public override void Execute()
		{
			// The own active area when it lies in that kingdom, else the own area there if any.
			AreaEntity area = GameEntityModel.OwnActiveArea;
			if (area == null || area.KingdomType != KingdomType)
			{
				area = GameEntityModel.GetAreaForKingdom(KingdomType) ?? area;
			}
			GameEntityModel.ActiveArea = area;
			if (SceneModel.ActiveScene == SceneEnum.Location)
			{
				LoadSceneSignal.Dispatch(SceneEnum.Worldmap, KingdomType);
				return;
			}

			LoadSceneSignal.Dispatch(SceneEnum.Location, KingdomType);
		}
	}
}
