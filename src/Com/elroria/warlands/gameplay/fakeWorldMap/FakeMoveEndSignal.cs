using com.elroria.warlands.commons.factories;
using com.elroria.warlands.gameplay.basecamp.controller;
using com.elroria.warlands.gameplay.battle.model;
using com.elroria.warlands.gameplay.battleReport.controller;
using com.elroria.warlands.gameplay.gameEntity.commands;
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.troops.view;
using com.elroria.warlands.gameplay.world.controller;
using com.elroria.warlands.gameplay.world.model;
using com.elroria.warlands.gameplay.world.signal;
using com.elroria.warlands.gameplay.world.view;
using com.elroria.warlands.network.environment;
using com.elroria.warlands.network.serverId;
using com.elroria.warlands.network.serverTime;
using com.elroria.warlands.network.signals;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using strange.extensions.signal.impl;
using UnityEngine;

namespace com.elroria.warlands.gameplay.fakeWorldMap
{
    /// <summary>
    /// Parameterless signal with no payload.
    /// </summary>
    public class FakeMoveEndSignal : Signal { }
}
