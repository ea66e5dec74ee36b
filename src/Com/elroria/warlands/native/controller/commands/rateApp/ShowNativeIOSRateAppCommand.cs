/*
 * Declares a Command subclass that adds no members of its own.
 */
namespace com.elroria.warlands.native.controller.commands.rateApp {
	public class ShowNativeIOSRateAppCommand : strange.extensions.command.impl.Command
	{
	}
}
