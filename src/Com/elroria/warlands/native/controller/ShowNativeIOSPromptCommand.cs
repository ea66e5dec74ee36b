/*
 * Declares a NativeCommand subclass that adds no members of its own.
 */
namespace com.elroria.warlands.native.controller {
	public class ShowNativeIOSPromptCommand : NativeCommand
	{
	}
}
