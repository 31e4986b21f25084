namespace MelnoRia.Services.DllCode.MobileViewModels.Models
{
    /// <summary>
    /// A journey's fare reference in a simple availability answer.
    /// </summary>
    public class SimpleFare
    {
        public string Key { get; set; }
    }
}
