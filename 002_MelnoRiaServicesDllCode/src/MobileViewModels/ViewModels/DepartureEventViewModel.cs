/*
 * Holds an optional scheduled and an optional estimated departure time as a view model built on
 * the base view model.
 */
using MelnoRia.Services;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using System;

namespace MelnoRia.Services.DllCode.MobileViewModels.ViewModels
{
    public class DepartureEventViewModel : BaseViewModel, IDepartureEventViewModel
    {
        /// <summary>
        /// Both times are nullable, so either can stay unset without the other.
        /// </summary>
        public virtual DateTime? Scheduled { get; set; }
        public virtual DateTime? Estimated { get; set; }

        public DepartureEventViewModel() : base(false, false)
        {
        }
    }
}
