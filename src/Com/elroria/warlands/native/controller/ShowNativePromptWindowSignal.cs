using strange.extensions.signal.impl;
namespace com.elroria.warlands.native.controller
{
   	/// <summary>
   	/// Carries the prompt data, including the prompt type and its callbacks.
   	/// </summary>
   	public class ShowNativePromptWindowSignal : Signal<NativePromptVO> { }
}
