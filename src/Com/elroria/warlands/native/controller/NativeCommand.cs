/*
 * Base command with three callback slots of different arities that derived native dialog commands
 * fill and clear.
 */
using com.elroria.warlands.uiSystem.events;
using strange.extensions.command.impl;

namespace com.elroria.warlands.native.controller
{
	public class NativeCommand : Command
	{
		protected GenericEvent callbackDefault;
		protected GenericEvent<string> callbackWithString;
		protected GenericEvent<string, string> callbackWithTwoStrings;
	}
}
