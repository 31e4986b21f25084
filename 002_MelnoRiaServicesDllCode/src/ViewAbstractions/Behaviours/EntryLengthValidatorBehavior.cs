namespace MelnoRia.Services.DllCode.ViewAbstractions.Behaviours
{
    /// <summary>
    /// Valid when the text has exactly MaxLength characters.
    /// </summary>
    public class EntryLengthValidatorBehavior : ValidatorBehavior
    {
        public int MaxLength { get; set; }

        protected override bool Validate(string text)
        {
            return text != null && text.Length == MaxLength;
        }
    }
}
