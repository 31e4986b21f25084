/*
 * Holds a passenger's program entry as three optional strings that Json.NET reads and writes under
 * the camel-case keys in the attributes. Validate checks those strings against length and
 * character rules. Callers fill the properties through a constructor or by deserialization, then
 * call Validate. It throws Microsoft.Rest.ValidationException on the first broken rule and returns
 * normally otherwise.
 */
using Newtonsoft.Json;
using System.Text.RegularExpressions;


namespace MelnoRia.Services.DllCode.MobileServices.DotRezApi.Models
{
    public class PassengerProgram
    {
        /// <summary>
        /// Initializes a new instance of the PassengerProgram class.
        /// </summary>
        public PassengerProgram()
        {
        }

        /// <summary>
        /// Initializes a new instance of the PassengerProgram class.
        /// </summary>
        public PassengerProgram(string code = default(string), string levelCode = default(string), string number = default(string))
        {
            // Every argument is optional, so nulls are stored as given; nothing is checked until
            // Validate runs.
            Code = code;
            LevelCode = levelCode;
            Number = number;
        }

        [JsonProperty(PropertyName = "code")]
        public string Code { get; set; }

        [JsonProperty(PropertyName = "levelCode")]
        public string LevelCode { get; set; }

        [JsonProperty(PropertyName = "number")]
        public string Number { get; set; }

        /// <summary>
        /// Validate the object.
        /// </summary>
        /// <exception cref="Microsoft.Rest.ValidationException">
        /// Thrown if validation fails
        /// </exception>
        public virtual void Validate()
        {
            // A null property skips all of its checks, so an absent Code is accepted. Checks run
            // for Code, then LevelCode, then Number, and the first failure stops the rest.
            if (Code != null)
            {
                if (Code.Length > 3)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "Code", 3);
                }
                if (Code.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "Code", 0);
                }
                // The pattern ^[^|]*$ matches only strings with no pipe character. For example,
                // "AB" and "" pass, while "A|B" throws a Pattern error.
                if (!System.Text.RegularExpressions.Regex.IsMatch(Code, "^[^|]*$"))
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.Pattern, "Code", "^[^|]*$");
                }
            }
            if (LevelCode != null)
            {
                if (LevelCode.Length > 3)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "LevelCode", 3);
                }
                if (LevelCode.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "LevelCode", 0);
                }
                if (!System.Text.RegularExpressions.Regex.IsMatch(LevelCode, "^[^|]*$"))
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.Pattern, "LevelCode", "^[^|]*$");
                }
            }
            if (Number != null)
            {
                // Number allows up to 32 characters. It has no pattern check, unlike Code and
                // LevelCode, so a pipe character passes here.
                if (Number.Length > 32)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MaxLength, "Number", 32);
                }
                if (Number.Length < 0)
                {
                    throw new Microsoft.Rest.ValidationException(Microsoft.Rest.ValidationRules.MinLength, "Number", 0);
                }
            }
        }
    }
}
