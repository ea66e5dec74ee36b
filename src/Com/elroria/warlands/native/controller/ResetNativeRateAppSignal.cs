/*
 * Parameterless signal whose dispatch triggers any command bound to it, without data.
 */
using strange.extensions.signal.impl;
namespace com.elroria.warlands.native.controller
{
   	public class ResetNativeRateAppSignal : Signal { }
}
