/*
 * Seat grid contract that mirrors Xamarin.Forms Grid members (rows, columns, spacing, children and
 * definitions) alongside a list of seat view models used as its item source.
 */
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels;
using System.Collections.Generic;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views
{
    public interface ISeatGridView
    {
        int Columns { get; set; }
        List<ISeatViewModel> ItemSource { get; set; }
        int Rows { get; set; }
        Grid.IGridList<View> Children { get; }
        RowDefinitionCollection RowDefinitions { get; set; }
        ColumnDefinitionCollection ColumnDefinitions { get; set; }
        double RowSpacing { get; set; }
        double ColumnSpacing { get; set; }
        Color BackgroundColor { get; set; }

        /// <summary>
        /// Sets the item source binding from a string argument.
        /// </summary>
        void SetItemSourceBinding(string v);
    }
}
