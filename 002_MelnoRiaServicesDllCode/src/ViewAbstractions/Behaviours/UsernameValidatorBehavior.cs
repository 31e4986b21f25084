using System.Text.RegularExpressions;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Behaviours
{
    /// <summary>
    /// Valid when the text is a user name: 3 to 64 characters without spaces.
    /// </summary>
    public class UsernameValidatorBehavior : ValidatorBehavior
    {
        public static bool IsThisValid(string text)
        {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, @"^\S{3,64}$");
        }

        protected override bool Validate(string text)
        {
            return IsThisValid(text);
        }
    }
}
