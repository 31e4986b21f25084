/*
 * Contract for a view model that fills a Xamarin.Forms Grid from an untyped journey list and makes
 * item labels from text.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System.Collections.Generic;
    using Xamarin.Forms;

    public interface ICardSubViewModel
    {
        #region Properties

        /// <summary>
        /// Items are typed as object, so implementations must cast each journey before use.
        /// </summary>
        List<object> Journeys { get; set; }

        #endregion

        #region Methods
        void BuildIt(Grid rootGrid);

        Label CreateItemLabel(string lineText);
        #endregion
    }
}
