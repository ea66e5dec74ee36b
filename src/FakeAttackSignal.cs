/*
 * Declares a Strange signal in the global namespace that carries a single IntVector2 with each
 * dispatch; listeners receive that value and nothing else.
 */
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.gameEntity.serverData;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.utils;
using com.elroria.warlands.utils.helpers;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using strange.extensions.command.impl;
using strange.extensions.signal.impl;
using com.elroria.warlands.commons.view.dialog.vos;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.startup;

public class FakeAttackSignal : Signal<IntVector2>{

}
