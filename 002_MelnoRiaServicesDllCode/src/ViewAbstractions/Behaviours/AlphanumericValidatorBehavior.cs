using System.Text.RegularExpressions;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Behaviours
{
    /// <summary>
    /// Valid when the text is letters and digits only.
    /// </summary>
    public class AlphanumericValidatorBehavior : ValidatorBehavior
    {
        public static bool IsThisValid(string text)
        {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, @"^[\p{L}\d]+$");
        }

        protected override bool Validate(string text)
        {
            return IsThisValid(text);
        }
    }
}
