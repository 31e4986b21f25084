/*
 * IsThisValid is static, so other code can run the same check without an entry.
 */
using System.Text.RegularExpressions;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Behaviours
{
    /// <summary>
    /// Valid when the text is digits only.
    /// </summary>
    public class NumberValidatorBehavior : ValidatorBehavior
    {
        public static bool IsThisValid(string text)
        {
            // Null and empty are invalid; any sign, space or decimal point makes the text fail.
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, @"^\d+$");
        }

        protected override bool Validate(string text)
        {
            return IsThisValid(text);
        }
    }
}
