/*
 * Signal whose listeners receive a NativeRateAppVO with the title and message.
 */
using com.elroria.warlands.native.controller.commands.rateApp;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.native.controller
{
   	public class ShowNativeRateAppWindowSignal : Signal<NativeRateAppVO> { }
}
