/*
 * Declares the contract for an expandable card. It holds title, subtitle, icon, command, edit and
 * enabled states, horizontal translation and a sub-model. ShouldExpandPanel and IsExpanded govern
 * expansion, and BounceViewComponent animates a given view asynchronously.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IExpandableCardComponent : IContentComponentBase
    {
        object CardSubModel { get; set; }
        Command Command { get; set; }
        object IconFont { get; set; }
        bool IsEditMode { get; set; }
        bool IsEnabled { get; set; }
        string SubTitle { get; set; }
        string Title { get; set; }
        double TranslationX { get; set; }
        bool IsExpanded {get;set;}

        Task<bool> BounceViewComponent(View view);
        void SetIconFontText(object o);
        void ShouldExpandPanel(bool shouldExpand);
        void RefreshContent();
    }
}
