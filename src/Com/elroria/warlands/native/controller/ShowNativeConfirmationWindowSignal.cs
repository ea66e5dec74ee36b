/*
 * Signal carrying a NativeConfirmationVO. ReconnectLohmClientCommand dispatches it to show the
 * connection-lost dialog.
 */
using strange.extensions.signal.impl;
using com.elroria.warlands.native.controller.commands.confirmation;
namespace com.elroria.warlands.native.controller
{
   	public class ShowNativeConfirmationWindowSignal : Signal<NativeConfirmationVO> { }
}
