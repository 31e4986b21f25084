/*
 * Presents one seat on a seat map. Its fill, border and text colours and its label are computed
 * from SeatFee, IsAvailable, IsSelected and IsPurchased. Each of those setters raises change
 * notifications for the computed properties that read it, so bound views redraw. Group colours
 * come from a resource dictionary keyed by the group number as a string, with
 * GoAncillaryManager.UnknownSeatGroupColors as the fallback.
 */
using System.Linq;
using Xamarin.Forms;
using MelnoRia.Services.DllCode.MobileServices.Models;
using MelnoRia.Services.DllCode.MobileViewModels.ViewModels;
using Quabevik.MelnoRia.ViewModels.Managers;
using Quabevik.MelnoRia.ViewModels.Models;

namespace Quabevik.MelnoRia.ViewModels
{
    public class GoSeatViewModel : SeatViewModel
    {
        /// <summary>
        /// A missing SeatFee gives black. A taken seat uses SeatTakenOuter. An available seat uses
        /// BrandTertiary when selected, and its group colour otherwise.
        /// </summary>
        public override Color BackgroundColor
        {
            get => SeatFee == null
                ? Color.Black
                : IsAvailable
                    ? (IsSelected
                        ? (Color)Application.Current.Resources["BrandTertiary"]
                        : DetermineSeatColor(SeatFee.Group))
                    : (Color)Application.Current.Resources["SeatTakenOuter"];
            set => SetObservableProperty(ref backgroundColor, value);
        }

        /// <summary>
        /// Follows the same order of checks as BackgroundColor, but an unselected available seat
        /// takes its group border colour.
        /// </summary>
        public Color BorderColor => SeatFee == null
            ? Color.Black
            : IsAvailable
                ? (IsSelected
                    ? (Color)Application.Current.Resources["BrandTertiary"]
                    : DetermineSeatBorderColor(SeatFee.Group))
                : (Color)Application.Current.Resources["SeatTakenOuter"];

        /// <summary>
        /// Depends only on selection and purchase, not on availability or fee.
        /// </summary>
        public Color TextColor => IsSelected || IsPurchased
            ? (Color)Application.Current.Resources["BrandPrimary"]
            : (Color)Application.Current.Resources["SeatTakenInner"];

        public override bool IsAvailable
        {
            get => base.IsAvailable;
            // Every computed property that reads IsAvailable is announced again here, so a new
            // property that depends on it must be added to this list.
            set => SetObservableProperty(ref _isAvailable, value, nameof(IsAvailable), () =>
            {
                OnPropertyChanged(nameof(BackgroundColor));
                OnPropertyChanged(nameof(BorderColor));
                OnPropertyChanged(nameof(TextColor));
                OnPropertyChanged(nameof(SeatText));
            });
        }

        public override bool IsSelected
        {
            get => base.IsSelected;
            set => SetObservableProperty(ref _isSelected, value, nameof(IsSelected), () =>
            {
                OnPropertyChanged(nameof(BackgroundColor));
                OnPropertyChanged(nameof(BorderColor));
                OnPropertyChanged(nameof(TextColor));
                OnPropertyChanged(nameof(SeatText));
            });
        }

        public override bool IsPurchased
        {
            get => base.IsPurchased;
            // Only TextColor and SeatText read IsPurchased, so the colour properties are not
            // announced again.
            set => SetObservableProperty(ref _isPurchased, value, nameof(IsPurchased), () =>
            {
                OnPropertyChanged(nameof(TextColor));
                OnPropertyChanged(nameof(SeatText));
            });
        }

        public override SeatGroupInfo SeatFee
        {
            get => seatFee;
            // SeatText does not read SeatFee, so it is left out of these notifications.
            set => SetObservableProperty(ref seatFee, value, nameof(SeatFee), () =>
            {
                OnPropertyChanged(nameof(BackgroundColor));
                OnPropertyChanged(nameof(BorderColor));
                OnPropertyChanged(nameof(TextColor));
            });
        }

        /// <summary>
        /// Purchased seats show initials even when unavailable. An unavailable seat shows a single
        /// space, an available unselected seat an empty string, and a selected seat the initials.
        /// </summary>
        public string SeatText => IsPurchased
            ? GetCurrentPaxInitials()
            : !IsAvailable
                ? " "
                : !IsSelected
                    ? string.Empty
                    : GetCurrentPaxInitials();

        /// <summary>
        /// Looks up the group in the SeatGroupBorderColors resource. If that resource is missing,
        /// is not a ResourceDictionary or lacks the group's key, it falls back to the
        /// UnknownSeatGroupColors entry for the group, then to the entry for -1, then to #000000.
        /// For example, group 7 with no resource key and only a -1 entry returns that entry's
        /// colour.
        /// </summary>
        public static Color DetermineSeatBorderColor(int group)
        {
            var groupColorsRd = Application.Current.Resources["SeatGroupBorderColors"];
            var origGroupColorConfig = GoAncillaryManager.UnknownSeatGroupColors.FirstOrDefault(o => o.SeatGroup == group);
            if (origGroupColorConfig == null) origGroupColorConfig = GoAncillaryManager.UnknownSeatGroupColors?.FirstOrDefault(o => o.SeatGroup == -1);
            var groupColorConfig = origGroupColorConfig?.SeatGroupColor ?? "#000000";

            if (groupColorsRd == null || !(groupColorsRd is ResourceDictionary)) {
                // The fallback entry's SeatGroup is overwritten with the requested group, so a -1
                // entry used here matches this group directly on later calls and no longer matches
                // -1.
                if (origGroupColorConfig != null) origGroupColorConfig.SeatGroup = group;
                return Color.FromHex(groupColorConfig);
            }

            var groupColors = (ResourceDictionary) groupColorsRd;
            if (!groupColors.ContainsKey(group.ToString())) {
                if (origGroupColorConfig != null) origGroupColorConfig.SeatGroup = group;
                return Color.FromHex(groupColorConfig);
            }
            
            // Values stored under group keys are cast to Color, so they must be Color entries.
            return (Color)groupColors[group.ToString()];
        }

        /// <summary>
        /// Uses the same lookup and fallback chain as DetermineSeatBorderColor, but reads
        /// SeatGroupColors.
        /// </summary>
        public static Color DetermineSeatColor(int group)
        {
            var groupColorsRd = Application.Current.Resources["SeatGroupColors"];
            var origGroupColorConfig = GoAncillaryManager.UnknownSeatGroupColors.FirstOrDefault(o => o.SeatGroup == group);
            if (origGroupColorConfig == null) origGroupColorConfig = GoAncillaryManager.UnknownSeatGroupColors?.FirstOrDefault(o => o.SeatGroup == -1);
            var groupColorConfig = origGroupColorConfig?.SeatGroupColor ?? "#000000";

            if (groupColorsRd == null || !(groupColorsRd is ResourceDictionary)) {
                if (origGroupColorConfig != null) origGroupColorConfig.SeatGroup = group;
                return Color.FromHex(groupColorConfig);
            }
            
            var groupColors = (ResourceDictionary) groupColorsRd;
            if (!groupColors.ContainsKey(group.ToString())) {
                if (origGroupColorConfig != null) origGroupColorConfig.SeatGroup = group;
                return Color.FromHex(groupColorConfig);
            }
            
            return (Color)groupColors[group.ToString()];
        }
    }
}
