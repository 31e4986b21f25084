using System.Text.RegularExpressions;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Behaviours
{
    /// <summary>
    /// Valid when the text is a person's name: letters, spaces, apostrophes and hyphens.
    /// </summary>
    public class NameValidatorBehaviour : ValidatorBehavior
    {
        public static bool IsThisValid(string text)
        {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, @"^[\p{L}][\p{L} \'\-]*$");
        }

        protected override bool Validate(string text)
        {
            return IsThisValid(text);
        }
    }
}
