/*
 * Signal whose listeners receive a NativePromptVO describing the prompt to open.
 */
using strange.extensions.signal.impl;
using com.elroria.warlands.native.controller.commands.prompt;
namespace com.elroria.warlands.native.controller
{
   	public class ShowNativePromptWindowSignal : Signal<NativePromptVO> { }
}
