/*
 * A nogging tab with a static helper that turns a zero-based index into a one-based Roman numeral
 * after a space, or an empty string for the first nogging.
 */
using System.Text;
using SoldeNor.Revit.FramingExtensions4D.Forms.RP;

namespace SoldeNor.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    public class NoggingInfoVM : RuleParameterExtendedProviderBase
    {
        public int Index { get; set; }

        /// <summary>"" for the first nogging, then " II", " III" ...</summary>
        public static string GetRomanNumberFromIndexSkipFirst(int index)
        {
            if (index <= 0)
            {
                return "";
            }
            int number = index + 1;
            var roman = new StringBuilder(" ");
            int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
            string[] numerals = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
            for (int i = 0; i < values.Length; i++)
            {
                // Greedy subtraction, largest value first: index 8 gives 9, which matches IX once,
                // so " IX"; index 13 gives 14, which takes X and then IV, so " XIV".
                for (; number >= values[i]; number -= values[i])
                {
                    roman.Append(numerals[i]);
                }
            }
            return roman.ToString();
        }
    }
}
