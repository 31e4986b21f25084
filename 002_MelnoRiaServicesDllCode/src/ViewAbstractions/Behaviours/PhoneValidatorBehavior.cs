using System.Text.RegularExpressions;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Behaviours
{
    /// <summary>
    /// Valid when the text is a phone number: 7 to 15 digits, optionally after a "+".
    /// </summary>
    public class PhoneValidatorBehavior : ValidatorBehavior
    {
        public static bool IsThisValid(string text)
        {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, @"^\+?\d{7,15}$");
        }

        protected override bool Validate(string text)
        {
            return IsThisValid(text);
        }
    }
}
