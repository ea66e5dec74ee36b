using System.Collections.Generic;
using System.Globalization;
using com.elroria.warlands.gameplay.cameras.view;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.components.buildings;
using com.elroria.warlands.gameplay.location.enums;
using com.elroria.warlands.gameplay.location.vos;
using UnityEngine;

namespace Tests.Castle
{
	/// <summary>
	/// The started program's own castle (the stand-in's home area) as a user sees it: its buildings
	/// by name, the screen point of a building or a place of the castle for host/'s touch lines.
	/// </summary>
	internal static class Castle
	{
		public static AreaEntity Area(GameSession game)
		{
			return game.Get<IGameEntityModelReader>().OwnActiveArea;
		}

		/// <summary> The area's first building of that name that is not demolished. </summary>
		public static BuildingVO Building(GameSession game, string name)
		{
			return Area(game).GetConstructions(ConstructionType.None).Find(b => b.Name == name && b.BuildingStatus != BuildingStatus.Demolished);
		}

		/// <summary> "x y": where the place of the castle shows on the screen. </summary>
		public static string At(GameSession game, Vector3 world)
		{
			Vector3 screen = game.Get<IGameCameraProviderReader>().ActiveGameCamera.WorldToScreenPoint(world);
			return ((int)screen.x).ToString(CultureInfo.InvariantCulture) + " " + ((int)screen.y).ToString(CultureInfo.InvariantCulture);
		}

		/// <summary> "x y": the middle of the building's object on the screen. </summary>
		public static string At(GameSession game, BuildingVO building)
		{
			GameObject go = Object.FindObjectOfType<BuildingLocationGOManager>().GetBuildingToId(building.ID);
			return At(game, go.transform.position + new Vector3(building.XmlNode.Width, 0, -building.XmlNode.Height));
		}

		/// <summary> Types the line, then runs frames until the stand-in logs the text once more and its answer has arrived. </summary>
		public static void Served(GameSession game, string line, string serverLog)
		{
			int before = Count(game.ServerLog, serverLog);
			game.Type(line);
			game.RunUntil(() => Count(game.ServerLog, serverLog) > before);
			// Frames for the answer to arrive and run.
			var watch = System.Diagnostics.Stopwatch.StartNew();
			game.RunUntil(() => watch.ElapsedMilliseconds > 200);
		}

		/// <summary> Types the line, then runs frames until the program logs the text once more. </summary>
		public static void Shown(GameSession game, string line, string log)
		{
			int before = Count(game.Log, log);
			game.Type(line);
			game.RunUntil(() => Count(game.Log, log) > before);
		}

		/// <summary> Touches the building; the ring menu opens (or turns to it, with its sound). </summary>
		public static void Select(GameSession game, BuildingVO building)
		{
			Select(game, At(game, building));
		}

		public static void Select(GameSession game, string at)
		{
			int before = Count(game.Log, "showing LocationRingMenuPanel") + Count(game.Log, "plays OpenRingmenu");
			game.Type("touch " + at);
			game.RunUntil(() => Count(game.Log, "showing LocationRingMenuPanel") + Count(game.Log, "plays OpenRingmenu") > before);
		}

		static int Count(List<string> lines, string text)
		{
			lock (lines) return lines.FindAll(l => l.Contains(text)).Count;
		}
	}
}
