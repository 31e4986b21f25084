using System.Text.RegularExpressions;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Behaviours
{
    /// <summary>
    /// Valid when the text is an e-mail address: name, "@", domain with a dot.
    /// </summary>
    public class EmailValidatorBehavior : ValidatorBehavior
    {
        public static bool IsThisValid(string text)
        {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
        }

        protected override bool Validate(string text)
        {
            return IsThisValid(text);
        }
    }
}
