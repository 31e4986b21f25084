namespace Quabevik.MelnoRia.Services.Helpers
{
    /// <summary>
    /// A price row's description, renamed to a variable written as "{{{|Name|CODE|}}}".
    /// </summary>
    public class Description
    {
        public string Value { get; set; }

        /// <summary>
        /// The variable's name, e.g. "Infant" for "{{{|Infant|INFT|}}}"; the value itself when the text is no variable.
        /// </summary>
        public string CastToVariable(string variable)
        {
            var parts = variable?.Trim('{', '}').Split('|');
            return parts?.Length >= 3 && parts[1].Length > 0 ? parts[1] : Value;
        }
    }
}
