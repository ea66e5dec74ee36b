/*
 * Converts an integer to a Roman numeral by greedy subtraction over a descending table that
 * includes the subtractive pairs CM, CD, XC, XL, IX and IV. Values from 0 to 10 come straight from
 * the switch, and 0 gives "0". A negative number gets a leading minus before its absolute value is
 * converted, so -5 gives "-V". Math.Abs throws OverflowException for int.MinValue.
 */
using System;

namespace com.elroria.warlands.utils
{
	public static class RomanNumeralConverter
	{
		private struct RomanDigit
		{
			public string RomanString;
			public int Value;
		}

		/// <summary>
		/// Entries must stay sorted from largest to smallest, because the loop only moves forward
		/// through the table.
		/// </summary>
		private static readonly RomanDigit[] romanDigits = 
			{
			 new RomanDigit{RomanString = "M", Value=1000},
			 new RomanDigit{RomanString = "CM", Value=900},
			 new RomanDigit{RomanString = "D", Value=500},
			 new RomanDigit{RomanString = "CD", Value=400},
			 new RomanDigit{RomanString = "C", Value=100},
			 new RomanDigit{RomanString = "XC", Value=90},
			 new RomanDigit{RomanString = "L", Value=50},
			 new RomanDigit{RomanString = "XL", Value=40},
			 new RomanDigit{RomanString = "X", Value=10},
			 new RomanDigit{RomanString = "IX", Value=9},
			 new RomanDigit{RomanString = "V", Value=5},
			 new RomanDigit{RomanString = "IV", Value=4},
			 new RomanDigit{RomanString = "I", Value=1}
			};
		
		public static string ToRomanNumeral(int number)
		{
			//hack for the first 10 numbers - handcrafted to the speed demon
			switch (number)
			{
			    case 0:
			        return "0";
			    case 1:
			        return "I";
			    case 2:
			        return "II";
			    case 3:
			        return "III";
			    case 4:
			        return "IV";
			    case 5:
			        return "V";
			    case 6:
			        return "VI";
			    case 7:
			        return "VII";
			    case 8:
			        return "VIII";
			    case 9:
			        return "IX";
			    case 10:
			        return "X";
			    default:
			        var result = string.Empty;
			        if (number < 0)
			        {
			            result = "-";
			            number = Math.Abs(number);
			        }
			        var i = 0;
			        // For 1994: M leaves 994, CM leaves 94, XC leaves 4 and IV leaves 0, giving
			        // MCMXCIV. Values over 3999 repeat M.
			        while (number > 0)
			        {
			            // The index cannot run past the table, because the last entry, 1, absorbs
			            // any positive remainder before i moves on.
			            while (romanDigits[i].Value <= number)
			            {
			                result += romanDigits[i].RomanString;
			                number -= romanDigits[i].Value;
			            }
			            i++;
			        }
			        return result;
			}
		}
	}
}
