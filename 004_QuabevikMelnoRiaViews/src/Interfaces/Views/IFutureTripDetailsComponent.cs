/*
 * Trip details component contract that takes a list of sub-journey details plus a binding context.
 */
using Quabevik.MelnoRia.Services.Models;
using System.Collections.Generic;

namespace Quabevik.MelnoRia.Views.Interfaces.Views
{
    public interface IFutureTripDetailsComponent
    {
        object BindingContext { get; set; }
        List<SubjourneysDetails> DataSource { get; set; }
    }
}
