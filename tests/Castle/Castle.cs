using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using com.elroria.warlands.gameplay.balancing;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.properties;
using com.elroria.warlands.gameplay.gameEntity.items;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml;
using com.elroria.warlands.gameplay.balancing.vos.itemsXml.buildings;
using com.elroria.warlands.gameplay.gameEntity.entities.area;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.location.vos;
using com.elroria.warlands.network.messageHandling.signal;
using Core.Net;
using Gen.Com.Elroria.Warlands.Base.Data.Area;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data.Area;
using SilentOrbit.ProtocolBuffers;
using UnityEngine;
using Status = Gen.Com.Elroria.Warlands.Base.Data.Area.DataConstructionStatusNetwork.DataConstructionStatusType;

namespace Tests.Castle
{
	/// <summary>
	/// The own castle of a started program (the stand-in's home area, with its keep and wall) with
	/// what its balancing data lacks for the wall (gatehouse, tower and moat items) and the skips
	/// (the skip price's time unit, a minute skip item), and the gatehouse, moat and six towers of a
	/// castle of one full sector, once its managers have started.
	/// </summary>
	internal static class Castle
	{
		const int PremiumSkipTime = 101100062, Gems = 101100000, PlayerLevel = 101100058, BuildSpeed = 101100035, FreeSkipTime = 101100064;
		public const int Keep = 102200000, Wall = 102200010, Wall2 = 102200011, Farm = 102200040, Farm2 = 102200041;
		public const int Gate = 102200050, Moat = 9005, Tower = 102200060, MinuteSkip = 9100;

		public static AreaEntity Start(GameSession game)
		{
			var items = ScriptableObject.CreateInstance<ItemsXmlVO>();
			ItemsXmlVO data = Resources.Load<ItemsXmlVO>("ItemsXml");
			foreach (FieldInfo section in typeof(ItemsXmlVO).GetFields(BindingFlags.Public | BindingFlags.Instance))
			{
				if (section.GetValue(data) is IList from && section.GetValue(items) is IList to)
					foreach (object item in from)
						to.Add(item);
			}
			items.Buildings.Add(new BuildingItemXmlNodeVo { Id = Moat, Name = "moat", Group = "Defence" });
			items.Properties.Add(new PropertyItemXmlNodeVO { Id = PremiumSkipTime, DefaultValue = 60 });
			items.MinuteSkipItems.Add(new MinuteSkipXmlNodeVO { Id = MinuteSkip, Name = "minute_skip_5", SkipTime = 300 });
			var balancing = new BalancingXmlModel(items);
			game.Binder.Unbind<BalancingXmlModel>();
			game.Binder.Bind<BalancingXmlModel>().ToValue(balancing);
			// The own player, made at login, keeps the balancing it was made with.
			PlayerEntity player = game.Get<IGameEntityModelReader>().OwnPlayer;
			typeof(PlayerEntity).GetField("balancingXmlModel", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(player, balancing);
			AreaEntity area = game.Get<IGameEntityModelReader>().OwnActiveArea;
			// The area's build speed and free skip time, the player's gems, level and (no) minute
			// skips, as the server's entities would bring them.
			area.Inventory.AddItem(new InventoryItem(BuildSpeed, 1));
			area.Inventory.AddItem(new InventoryItem(FreeSkipTime, 0));
			player.Inventory.AddItem(new InventoryItem(Gems, 1000));
			player.Inventory.AddItem(new InventoryItem(PlayerLevel, 1));
			player.Inventory.AddItem(new InventoryItem(MinuteSkip, 0));
			var fortifications = new List<BuildingVO>();
			int id = 9001;
			fortifications.Add(Vo(game, Moat, id++));
			area.AddFortifications(fortifications);
			// The castle's managers start (and lay out the wall) at the next frame.
			EngineLoop.RunFrames(2);
			return area;
		}

		public static BuildingVO Vo(GameSession game, int xmlId, int id = -1)
		{
			return new BuildingVO(game.Get<BalancingXmlModel>().GetItemVO<BuildingItemXmlNodeVo>(xmlId), id);
		}

		public static DataIBuildingViewNetwork Server(int id, int xmlId, int x, int y, Status status = Status.READY)
		{
			return new DataIBuildingViewNetwork { Id = id, XmlId = xmlId, X = x, Y = y, BuildingState = new DataConstructionStatusNetwork { Value = status } };
		}

		public static DataStatusCodeNetwork Ok
		{
			get { return new DataStatusCodeNetwork { Value = DataStatusCodeNetwork.DataStatusCodeType.OK }; }
		}

		public static DataStatusCodeNetwork Error
		{
			get { return new DataStatusCodeNetwork { Value = DataStatusCodeNetwork.DataStatusCodeType.ERROR_UNDEFINED }; }
		}

		/// <summary> A server reply as the connection hands it on, then a frame. </summary>
		public static void Reply(GameSession game, DataMobileCommandNetwork.DataMobileCommandType command, IProtoBuf reply)
		{
			game.Get<LohmClientResponseSignal>().Dispatch(new BinaryServerCommand((int)command, ((dynamic)reply).ToBytes()));
			EngineLoop.RunFrame();
		}

		/// <summary> Runs frames until the stand-in logged the request and the client ran its reply's response command. </summary>
		public static void AwaitRequest(GameSession game, DataMobileCommandNetwork.DataMobileCommandType command, string responseCommand)
		{
			game.RunUntil(() => game.ServerLogged("request " + (int)command + " (" + command + ")") && game.Logged("(Response" + command + "Network) -> " + responseCommand));
		}
	}
}
