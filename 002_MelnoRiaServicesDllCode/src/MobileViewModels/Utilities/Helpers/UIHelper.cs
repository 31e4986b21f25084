/*
 * Builds small Xamarin.Forms pieces in code. These are label-plus-view rows, one-unit separators
 * coloured from the "ReallyLightGrey" application resource, and a scale bounce animation. It also
 * chains the navigable children of a StackLayout into a previous/next sequence starting from an
 * origin element.
 */
using Xamarin.Forms;
using System.Threading.Tasks;
using MelnoRia.Services.Helpers;
using MelnoRia.Services.DllCode.MobileViewModels.Services.Managers;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces;
using MelnoRia.Services.DllCode.MobileServices.Models;
using System;
using Acr.UserDialogs;

namespace MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers {
	public static class UIHelper {
		#region Public methods
		/// <summary>
		/// The label's fixed 150-unit width lines up views across stacked rows. leftOffset only
		/// pads the row's left side. viewStyle is applied to the label, not to the view.
		/// </summary>
		public static StackLayout Stackerise(View view, string labelText, int leftOffset = 0, Style viewStyle = null) {
			var containerStackLayout = new StackLayout { Orientation = Xamarin.Forms.StackOrientation.Horizontal };
			containerStackLayout.Padding = new Thickness(leftOffset, 0, 0, 0);
			containerStackLayout.Margin = 0;

			var label = new Label();
			label.Text = labelText;
			label.VerticalTextAlignment = TextAlignment.Start;
			label.HorizontalOptions = LayoutOptions.Start;
			label.HorizontalTextAlignment = TextAlignment.Start;
			label.WidthRequest = 150;
			label.MinimumWidthRequest = 150;
			if (viewStyle != null) {
				label.Style = viewStyle;
			}

			view.HorizontalOptions = Xamarin.Forms.LayoutOptions.StartAndExpand;
			containerStackLayout.Children.Add(label);
			containerStackLayout.Children.Add(view);
			return containerStackLayout;
		}

		/// <summary>
		/// The method returns true at once and does not wait for the animation. The view grows to
		/// 1.2 over 250 ms, then shrinks back to 1 over another 250 ms.
		/// </summary>
		public static async Task<Boolean> BounceViewComponent(View view) {
			Device.BeginInvokeOnMainThread(() => {
				// The continuation may run off the UI thread, so the second ScaleTo is dispatched
				// back to the main thread.
				view.ScaleTo(1.2, 250, Easing.BounceIn).ContinueWith(d => {
					Device.BeginInvokeOnMainThread(() => {
						view.ScaleTo(1, 250, Easing.BounceOut);
					});
				});
			});
			return true;
		}

		public static BoxView CreateSeperator() {
			var boxView = new BoxView();
			boxView.HeightRequest = 1;
			// The resource must exist in Application.Current.Resources and hold a Color, or the
			// lookup and cast fail.
			boxView.BackgroundColor = (Color)Application.Current.Resources["ReallyLightGrey"];
			return boxView;
		}

		public static BoxView CreateVerticalSeperator() {
			var boxView = new BoxView();
			boxView.WidthRequest = 1;
			boxView.BackgroundColor = (Color)Application.Current.Resources["ReallyLightGrey"];
			return boxView;
		}
		/// <summary>
		/// Only direct children implementing INavigatableVisualElement are linked, in child order,
		/// and other children are skipped. For children A, Label, B, the result is
		/// origin.NextEntry=A, A.PreviousEntry=origin, A.NextEntry=B and B.PreviousEntry=A. The
		/// last element's NextEntry is left as it was. With a null origin, the first element's
		/// PreviousEntry becomes null.
		/// </summary>
		public static void ConfigurePreviousAndNextActions(StackLayout sl, INavigatableVisualElement originElement) {
			INavigatableVisualElement lastEntry = null;
			var isFirstChild = true;
			for (int i = 0; i < sl.Children.Count; i++) {
				var child = sl.Children[i];
				if (child is INavigatableVisualElement) {
					var navElementChild = child as INavigatableVisualElement;
					if (isFirstChild) {
						if (originElement != null) {
							originElement.NextEntry = navElementChild;
						}

						isFirstChild = false;
					}
					if (lastEntry == null) {
						navElementChild.PreviousEntry = originElement;
					} else {
						navElementChild.PreviousEntry = lastEntry;
						lastEntry.NextEntry = navElementChild;
					}

					lastEntry = navElementChild;
				}
			}
		}

		#endregion
	}
}
