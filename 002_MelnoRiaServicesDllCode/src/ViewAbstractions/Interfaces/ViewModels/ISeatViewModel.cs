/*
 * Declares the contract for one seat cell. It holds restricted, blocked, selected and purchased
 * flags, the assigned and current passenger, and read-only visuals such as background colour, icon
 * and styles. Its setters take untyped objects for the unit, its fees and the assigned passenger.
 */
using MelnoRia.Services.DllCode.MobileAbstractions.Utilities.Enumerations;
using Xamarin.Forms;

namespace MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.ViewModels
{
    public interface ISeatViewModel
    {
        bool IsRestricted { get; set; }
        bool IsBlocked { get; set; }
        string AssignedPassengerKey { get; set; }
        string AssignedPassengerNumber { get; set; }
        Color BackgroundColor { get; }
        string CurrentPassengerKey { get; set; }
        int JourneyIndex { get; set; }
        string PreviousPassengerNumber { get; set; }
        string SeatIcon { get; }
        string SeatStyle { get; }
        int SegmentIndex { get; set; }
        string UnitStyle { get; }

        bool IsSelected { get; set; }
        bool IsPurchased { get; set; }

        /// <summary>
        /// X, Y, Height and Width are read-only integers giving the cell's position and size.
        /// </summary>
        int X { get; }
        int Y { get; }

        int Height { get; }
        int Width { get; }
        
        UnitType UnitType { get; }

        string GetCurrentPaxInitials();
        bool IsAllowedSeat();
        void OnCleanUp();
        void SetUnit(object o);
        void SetSeatFees(object o);
        void SetAssignedPassenger(object o);
    }
 }
