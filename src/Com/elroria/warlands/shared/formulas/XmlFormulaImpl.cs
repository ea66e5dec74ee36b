using System;

namespace com.elroria.warlands.shared.formulas
{
	/// <summary>
	/// Formulas of the balancing data that client and server share.
	/// </summary>
	public static class XmlFormulaImpl
	{
		/// <summary>
		/// Premium currency to skip the rest of a timer: the free skip time comes off first, each
		/// started span of secondsPerPremium seconds then costs one. For example 250 seconds left,
		/// 60 free and 60 per premium cost 4. No cost once the rest fits the free time (or when
		/// secondsPerPremium is not positive).
		/// </summary>
		public static int buildingsHcSkipCost(double remainingSeconds, double secondsPerPremium, double freeSkipSeconds)
		{
			double payableSeconds = remainingSeconds - freeSkipSeconds;
			if (payableSeconds <= 0 || secondsPerPremium <= 0)
			{
				return 0;
			}
			return (int)Math.Ceiling(payableSeconds / secondsPerPremium);
		}
	}
}
