/*
 * Declares the contract for the bags page, exposing the container for passenger bag rows.
 */
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IBagPage : IBaseContentPage
    {
        StackLayout PaxBagsContainer { get; }

        void Init(int v);
    }
}
