/*
 * Contract for one menu entry: count, icon font code, id, name, enabled flag and a factory for its
 * page.
 */
namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    using System;
    using Xamarin.Forms;

    public interface IMenuItemViewModel
    {
        int Count { get; set; }

        int IconFont { get; set; }

        string Id { get; set; }

        bool IsEnabled { get; set; }

        string Name { get; set; }

        /// <summary>
        /// A Func, so the page object is produced when the delegate is invoked, not when the item
        /// is built.
        /// </summary>
        Func<object> Page { get; set; }
    }
}
