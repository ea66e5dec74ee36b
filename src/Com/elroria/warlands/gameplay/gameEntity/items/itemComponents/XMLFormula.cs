/*
 * Computes a value by calling a static method through reflection. The method's arguments are the
 * current inventory values of the parameter ids, passed as doubles. The result is cached, and the
 * method is called again only on the first call or when some argument value has changed since the
 * last call.
 */
using System;
using System.Reflection;
using com.elroria.warlands.gameplay.gameEntity.model;

namespace com.elroria.warlands.gameplay.gameEntity.items.itemComponents
{
    public class XMLFormula : AFormula
    {
        readonly MethodInfo FormulaMethod;
        readonly  int[] parameters;
        private double? cachedValue;
        readonly object[] parameterValues;

        public XMLFormula(MethodInfo formula, Inventory inventory, int[] parameterIDs)
            : base(inventory)
		{
            FormulaMethod = formula;
            parameters = parameterIDs;
            cachedValue = null;
            parameterValues = new object[parameterIDs.Length];
            for (int i = 0; i < parameterIDs.Length; i++)
            {
                // Each argument starts as a boxed double 0. The comparison below can then unbox it
                // as a double before any real value has been stored.
                object val = (double)0;
                parameterValues[i] = val;
            }
		}

		public override double CalcValue()
		{
            if (FormulaMethod == null)
            {
                return 0;
            }

            // A cache that has never been filled forces the first evaluation, even when every
            // inventory value is still 0.
            bool requiresRecalc = !cachedValue.HasValue;
            for (int i = 0; i < parameters.Length; i++)
            {
                double newVal = Inventory.GetValue(parameters[i]);
                // The stored argument is replaced in the same pass, so the next call compares
                // against these values.
                if (newVal != (parameterValues[i] as double?).Value)
                {
                    requiresRecalc = true;
                    parameterValues[i] = newVal;
                }
            }
            cachedValue = requiresRecalc ? Convert.ToDouble(FormulaMethod.Invoke(null, parameterValues)) : cachedValue;
            return cachedValue.Value;
 		}

    }
}
