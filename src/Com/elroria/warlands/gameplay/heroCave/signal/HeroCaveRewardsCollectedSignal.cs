/*
 * Signal carrying which result message to show after cave rewards are collected.
 */
using com.elroria.warlands.gameplay.heroCave.enums;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.gameplay.heroCave.signal
{
	public class HeroCaveRewardsCollectedSignal : Signal<ReturnMessageType> { }
}
