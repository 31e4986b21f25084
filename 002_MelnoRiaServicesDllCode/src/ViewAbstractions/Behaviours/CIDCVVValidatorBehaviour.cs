using System.Text.RegularExpressions;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Behaviours
{
    /// <summary>
    /// Valid when the text is the card's security code: four digits (CID) for American Express,
    /// three (CVV) for other cards.
    /// </summary>
    public class CIDCVVValidatorBehaviour : ValidatorBehavior
    {
        public bool IsAMEX { get; set; }

        protected override bool Validate(string text)
        {
            return !string.IsNullOrEmpty(text) && Regex.IsMatch(text, IsAMEX ? @"^\d{4}$" : @"^\d{3}$");
        }
    }
}
