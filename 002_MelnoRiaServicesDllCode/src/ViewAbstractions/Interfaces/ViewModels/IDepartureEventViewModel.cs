/*
 * Contract holding scheduled and estimated departure times, each nullable so either can be absent.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System;

    public interface IDepartureEventViewModel
    {
        DateTime? Scheduled { get; set; }

        DateTime? Estimated { get; set; }
    }
}
