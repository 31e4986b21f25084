/*
 * Declares the contract for a per-passenger bag component bound to an IPaxBagComponent view. Its
 * inputs and outputs are untyped objects and object lists, so the compiler does not check item
 * types passed through it.
 */
using System.Collections.Generic;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface IPaxBagComponentViewModel
    {
        IPaxBagComponent View { get; set; }

        void BagSelected();
        void InitialisePassengerComponents(object newValue);
        void PopulatePicker(List<object> newValue);
        object GetNobagsSSR();
        void PurchasedBagsChanged();
        List<object> FilterSsr(List<object> value);
    }
}
