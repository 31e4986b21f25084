/*
 * Gives a tab its image source as a settable string.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces
{
    public interface ITabProvider
    {
        string ImageSource
        {
            get;
            set;
        }
    }
}
