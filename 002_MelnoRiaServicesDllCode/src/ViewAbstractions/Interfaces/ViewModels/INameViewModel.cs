/*
 * Contract for a person's name in parts: title, first, middle, last and suffix, each a settable
 * string.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface INameViewModel
    {
        #region Properties

        string Title { get; set; }

        string Suffix { get; set; }

        string First { get; set; }

        string Middle { get; set; }

        string Last { get; set; }

        #endregion
    }
}
