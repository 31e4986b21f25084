/*
 * Card item labels cut off overflowing text at the end instead of wrapping, and keep the base
 * label's other settings.
 */
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.ViewModels.ViewModels
{
    public class GoCardSubViewModel : CardSubViewModel
    {
        public override Label CreateItemLabel(string lineText)
        {
            var newLabel = base.CreateItemLabel(lineText);
            newLabel.LineBreakMode = LineBreakMode.TailTruncation;
            return newLabel;

        }
    }

}
