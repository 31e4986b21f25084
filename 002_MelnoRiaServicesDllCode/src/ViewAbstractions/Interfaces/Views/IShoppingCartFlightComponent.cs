/*
 * Cart component contract that exposes read-only layouts for the outbound, return and other-fee
 * summaries.
 */
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface IShoppingCartFlightComponent
    {
        StackLayout OutboundSummary { get; }
        StackLayout ReturnSummary  { get; }
        StackLayout OtherFeesSummary { get; }
    }
}
