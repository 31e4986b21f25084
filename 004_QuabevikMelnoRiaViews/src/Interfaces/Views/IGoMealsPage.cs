/*
 * Meals page contract exposing one replaceable action.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using System;

namespace Quabevik.MelnoRia.Views.Interfaces.Views
{
    /// <summary>
    /// Booking Meal Page
    /// </summary>
    public interface IGoMealsPage : IBaseContentPage
    {
        /// <summary>
        /// Settable delegate, so the page's owner supplies how the meals segment index steps back.
        /// </summary>
        Action DecrementMealsSegmentIndex { get; set; }
    }
}
