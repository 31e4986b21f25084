/*
 * Flight summary contract with a flag that shows or hides flight status.
 */
namespace Quabevik.MelnoRia.Views.Interfaces.Components
{
    public interface IGoFlightSummaryComponent
    {
        bool ShowFlightStatus { get; set; }
    }
}
