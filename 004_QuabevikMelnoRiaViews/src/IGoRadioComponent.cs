/*
 * Radio-option contract that adds a card image source string.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

namespace Quabevik.MelnoRia.Views
{
    public interface IGoRadioComponent : IRadioComponent
    {
        string CardImageSource { get; set; }
    }
}
