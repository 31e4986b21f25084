/*
 * Page contract with an Init that takes the URL as an object.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Pages
{
    public interface IOpenUrlPage
    {
        void Init(object url);
    }
}
