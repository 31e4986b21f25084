namespace Quabevik.MelnoRia.Services.Helpers
{
    /// <summary>
    /// Checks on card numbers the payment screens make before sending them.
    /// </summary>
    public static class CreditCardHelper
    {
        /// <summary>
        /// The Luhn (mod 10) check: true when the number is all digits and its Luhn sum is a
        /// multiple of 10. An empty or null number fails.
        /// </summary>
        public static bool Mod10Check(string cardNumber)
        {
            if (string.IsNullOrEmpty(cardNumber))
            {
                return false;
            }

            var sum = 0;
            for (var i = 0; i < cardNumber.Length; i++)
            {
                var c = cardNumber[cardNumber.Length - 1 - i];
                if (c < '0' || c > '9')
                {
                    return false;
                }

                var digit = c - '0';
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
    }
}
