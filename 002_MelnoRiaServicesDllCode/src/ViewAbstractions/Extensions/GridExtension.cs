using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Extensions
{
    /// <summary>
    /// Places a view in a grid cell, spanning rows and columns.
    /// </summary>
    public static class GridExtension
    {
        public static void AddChild(this Grid grid, View view, int row, int column, int rowSpan = 1, int columnSpan = 1)
        {
            Grid.SetRow(view, row);
            Grid.SetColumn(view, column);
            Grid.SetRowSpan(view, rowSpan);
            Grid.SetColumnSpan(view, columnSpan);
            grid.Children.Add(view);
        }
    }
}
