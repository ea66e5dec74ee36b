/*
 * Declares a parameterless Strange signal named for the end of a move on the fake world map; a
 * dispatch carries no data, only the event itself.
 */
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using strange.extensions.injector.api;
using strange.extensions.mediation.api;
using strange.extensions.signal.impl;
using UnityEngine;

namespace com.elroria.warlands.gameplay.fakeWorldMap
{
    public class FakeMoveEndSignal : Signal { }
}
