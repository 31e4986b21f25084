/*
 * Contract for a per-passenger bag selection component. Journey, passenger, bag and SSR values are
 * typed as object, which leaves their concrete types to implementations. The picker, price label
 * and name label are read-only view handles, while the currency and the picker-enabled flag can be
 * set.
 */
using System.Collections.Generic;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IPaxBagComponent
    {
        List<object> AvailableSSRs { get; set; }
        ICustomPicker BagOptions { get; }
        Label BagPrice { get; }
        string Currency { get; set; }
        object DeselectedBag { get; set; }
        object Journey { get; set; }
        object OriginalBag { get; set; }
        object Passenger { get; set; }
        Label PaxName { get; }
        bool PickerEnabled { get; set; }
        List<object> PurchasedBags { get; set; }
        object SelectedBag { get; set; }

        /// <summary>
        /// Selection and deselection can also be set from a string through these two methods.
        /// </summary>
        void SetSelectedBag(string v);

        void SetDeselectedBag(string v);
    }
}
