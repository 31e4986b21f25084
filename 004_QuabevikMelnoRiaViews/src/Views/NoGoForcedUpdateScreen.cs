/*
 * Builds in code a screen telling the user to update the app: a blue header with the logo sits
 * above a white panel with a centred, localized advisory text, and the whole layout is wrapped in
 * a scroll view. Its binding context is the shared gray app instance from the resource manager.
 * When the view is placed in a parent it turns dark blue, and inside a Frame it colours the frame
 * and clears the frame's padding. On iOS the top padding depends on the display width. Errors
 * during construction are reported instead of thrown.
 */
using Quabevik.MelnoRia.Services.Helpers;
using Quabevik.MelnoRia.Services.Services;
using Quabevik.MelnoRia.Views.Utilities;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Views
{
    public class NoGoForcedUpdateScreen : ContentView
    {
        private StackLayout mainStackLayout;

        public NoGoForcedUpdateScreen()
        {
            // This is set before the try, so the binding context is in place even if building the
            // layout fails.
            BindingContext = GoResourceManager.GoInstance.GrayAPPInstance;
            try
            {
                ChangeAppLanguage();
                SetBackGround();

                // Padding and font size go through the layout manager, starting from the base
                // values 20 and 18.
                var stackLayout = new StackLayout()
                {
                    BackgroundColor = Color.White,
                    Padding = GoResourceManager.GoInstance.GoLayoutManager.GetMargin(20, 20, 20, 20),
                    Children =
                {
                    new Label()
                    {
                        // The text comes from the language resources under the key
                        // NoGoAdviseScreenText.
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        FontSize = GoResourceManager.GoInstance.GoLayoutManager.GetFontSize(18),
                        TextColor = Color.Black,
                        Text = GoResourceManager.GoInstance.GetStringLanguageParameter("NoGoAdviseScreenText")
                    }
                },
                };

                // Spacing 0 lets the header and the white panel meet with no gap.
                Content = mainStackLayout = new StackLayout()
                {
                    Spacing = 0D,
                    Children =
                {
                    new StackLayout()
                    {
                        BackgroundColor = Color.FromHex("#00569B"),
                        Padding = new Thickness(0D, 20D),
                        Children =
                        {
                            new Image()
                            {
                                HeightRequest = 24D,
                                HorizontalOptions = LayoutOptions.Center,
                                Source = GoImageConstants.MelnoRiaLogo,
                                VerticalOptions = LayoutOptions.Center
                            }
                        },
                    },
                    stackLayout
                }
                };

                // This runs last, once Content holds the finished layout.
                this.WrapInScrollView();
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
        }

        void SetBackGround()
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                // Only the top padding changes: it is 24 when the main display is wider than 750
                // pixels and 20 otherwise, so a width of 828 gives 24 and a width of 640 gives 20.
                Padding = new Thickness(
                    Padding.Left,
                    DeviceDisplay.MainDisplayInfo.Width > 750 ? 24 : 20,
                    Padding.Right,
                    Padding.Bottom);
            }
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();

            // OnParentSet also runs on removal, when Parent is null; the colours are applied only
            // when the view is attached.
            if (Parent != null)
            {
                BackgroundColor = Utilities.GoColorConstants.DarkBlue;

                if (Parent is Frame frame)
                {
                    frame.BackgroundColor = Utilities.GoColorConstants.DarkBlue;
                    // Zero padding lets this view fill the frame from edge to edge.
                    frame.Padding = 0;
                }
            }
        }

        async void ChangeAppLanguage()
        {
            try
            {
            }
            catch (Exception ex)
            {
                GoAppCenter.Instance.SendException(ex);
            }
            return;
        }
    }
}
