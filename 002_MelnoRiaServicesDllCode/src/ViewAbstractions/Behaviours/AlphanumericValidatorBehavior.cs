using System.Text.RegularExpressions;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Behaviours
{
    /// <summary>
    /// Valid when the text is letters and digits only.
    /// </summary>
    public class AlphanumericValidatorBehavior : ValidatorBehavior
    {
        /// <summary>
        /// Most characters allowed; 0 sets no limit.
        /// </summary>
        public int CharacterLimit { get; set; }

        public static bool IsThisValid(string text)
        {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, @"^[\p{L}\d]+$");
        }

        protected override bool Validate(string text)
        {
            return IsThisValid(text) && (CharacterLimit <= 0 || text.Length <= CharacterLimit);
        }
    }
}
