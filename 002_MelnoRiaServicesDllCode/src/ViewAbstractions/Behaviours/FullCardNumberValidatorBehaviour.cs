/*
 * Runs IsThisValid on each entry change; other code can call the same static check directly.
 */
using System.Linq;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Behaviours
{
    /// <summary>
    /// Valid when the text, spaces aside, is a card number of 13 to 19 digits that passes the Luhn
    /// check.
    /// </summary>
    public class FullCardNumberValidatorBehaviour : ValidatorBehavior
    {
        public static bool IsThisValid(string text)
        {
            // Only spaces are stripped, so a number written with dashes fails the digit check.
            var digits = (text ?? string.Empty).Replace(" ", string.Empty);
            if (digits.Length < 13 || digits.Length > 19 || !digits.All(char.IsDigit))
            {
                return false;
            }

            var sum = 0;
            // Walks from the last digit. Every second digit counting from the right is doubled,
            // with 9 taken off when the result is over 9. For 4111 1111 1111 1111, the doubled
            // digits give 8 + 7×2 and the rest give 8×1, a sum of 30, so the number is valid.
            for (var i = 0; i < digits.Length; i++)
            {
                var digit = digits[digits.Length - 1 - i] - '0';
                if (i % 2 == 1)
                {
                    digit *= 2;
                    if (digit > 9)
                    {
                        digit -= 9;
                    }
                }
                sum += digit;
            }
            return sum % 10 == 0;
        }

        protected override bool Validate(string text)
        {
            return IsThisValid(text);
        }
    }
}
