/*
 * Signal whose listeners receive a NativeProgressIndicatorVO describing the progress indicator to
 * show.
 */
using strange.extensions.signal.impl;
using com.elroria.warlands.native.controller.commands.progressIndicator;

namespace com.elroria.warlands.native.controller
{
   	public class ShowNativeProgressIndicatorSignal : Signal<NativeProgressIndicatorVO> { }
}
