/*
 * Mutable pair of a seat group number and its color string.
 */
namespace Quabevik.MelnoRia.ViewModels.Models
{
    public class GoUnknownSeatGroupColor
    {
        public string SeatGroupColor { get; set; }
        /// <summary>
        /// Defaults to -1 so an unassigned group differs from group 0.
        /// </summary>
        public int SeatGroup { get; set; } = -1;
    }
}
