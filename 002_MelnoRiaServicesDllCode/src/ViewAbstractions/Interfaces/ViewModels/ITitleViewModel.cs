/*
 * Data contract for a person title: its key, display description, and the gender and weight
 * category tied to it.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface ITitleViewModel
    {
        string Description { get; set; }
        Gender Gender { get; set; }
        string TitleKey { get; set; }
        WeightCategory WeightCategory { get; set; }
    }
}
