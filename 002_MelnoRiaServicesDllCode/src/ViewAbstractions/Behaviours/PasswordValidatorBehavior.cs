using System.Text.RegularExpressions;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Behaviours
{
    /// <summary>
    /// Valid when the text is a password of 8 to 16 characters with at least one letter and one digit.
    /// </summary>
    public class PasswordValidatorBehavior : ValidatorBehavior
    {
        public static bool IsThisValid(string text)
        {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, @"^(?=.*\p{L})(?=.*\d).{8,16}$");
        }

        protected override bool Validate(string text)
        {
            return IsThisValid(text);
        }
    }
}
