/*
 * Hub card that shows an icon and a bold title, plus a subtitle when expanded. Title and SubTitle
 * changes, the constructor and ShouldExpandPanel all lead to RefreshContent, which copies the
 * texts and sets whether the subtitle shows. The IsExpanded setter also goes through
 * ShouldExpandPanel, so the flag and the view always agree. Command is forwarded to the tap
 * recogniser on the whole card, so a tap runs it without a parameter. CardSubModel and IsEditMode
 * only store values for callers.
 */
using System.Threading.Tasks;
using MelnoRia.Services.DllCode.MobileViewModels.Utilities.Helpers;
using MelnoRia.Services.DllCode.ViewAbstractions.Components;
using MelnoRia.Services.DllCode.ViewAbstractions.Interfaces.Views;
using Xamarin.Forms;

namespace Quabevik.MelnoRia.Views.Components
{
    /// <summary>
    /// A hub card: icon, title and subtitle; a tap runs Command, and an expanded card also shows
    /// its subtitle.
    /// </summary>
    public class ExpandableCardComponent : ContentView, IExpandableCardComponent
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(ExpandableCardComponent), null,
            propertyChanged: (bindable, oldValue, newValue) => ((ExpandableCardComponent)bindable).RefreshContent());

        public static readonly BindableProperty SubTitleProperty = BindableProperty.Create(nameof(SubTitle), typeof(string), typeof(ExpandableCardComponent), null,
            propertyChanged: (bindable, oldValue, newValue) => ((ExpandableCardComponent)bindable).RefreshContent());

        /// <summary>
        /// Null removes the command from the tap recogniser, and taps then do nothing.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(Command), typeof(ExpandableCardComponent), null,
            propertyChanged: (bindable, oldValue, newValue) => ((ExpandableCardComponent)bindable)._tap.Command = (Command)newValue);

        /// <summary>
        /// Any object is accepted and shown through its ToString; null clears the icon.
        /// </summary>
        public static readonly BindableProperty IconFontProperty = BindableProperty.Create(nameof(IconFont), typeof(object), typeof(ExpandableCardComponent), null,
            propertyChanged: (bindable, oldValue, newValue) => ((ExpandableCardComponent)bindable)._icon.IconFont = newValue?.ToString());

        readonly IconFontLabel _icon = new IconFontLabel { VerticalOptions = LayoutOptions.Center };
        readonly Label _title = new Label { FontAttributes = FontAttributes.Bold };
        readonly Label _subTitle = new Label();
        readonly TapGestureRecognizer _tap = new TapGestureRecognizer();
        /// <summary>
        /// Plain field, not a bindable property, so IsExpanded can be set in code but cannot be a
        /// binding target.
        /// </summary>
        bool _isExpanded;

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        public string SubTitle
        {
            get { return (string)GetValue(SubTitleProperty); }
            set { SetValue(SubTitleProperty, value); }
        }

        public Command Command
        {
            get { return (Command)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public object IconFont
        {
            get { return GetValue(IconFontProperty); }
            set { SetValue(IconFontProperty, value); }
        }

        public object CardSubModel { get; set; }

        public bool IsEditMode { get; set; }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            // Setting the same value still redraws the card.
            set { ShouldExpandPanel(value); }
        }

        public ExpandableCardComponent()
        {
            Content = new StackLayout
            {
                Padding = 15,
                Children =
                {
                    new StackLayout { Orientation = StackOrientation.Horizontal, Children = { _icon, _title } },
                    _subTitle
                }
            };
            // The recogniser is added only once; later Command changes just swap its command.
            GestureRecognizers.Add(_tap);
            // Runs once so the subtitle starts hidden, since _isExpanded starts false.
            RefreshContent();
        }

        /// <summary>
        /// Delegates to UIHelper for whatever view is passed, which need not be this card.
        /// </summary>
        public Task<bool> BounceViewComponent(View view) => UIHelper.BounceViewComponent(view);

        public void SetIconFontText(object o) => IconFont = o;

        public void ShouldExpandPanel(bool shouldExpand)
        {
            _isExpanded = shouldExpand;
            RefreshContent();
        }

        /// <summary>
        /// Redraws the texts; the subtitle shows when the card is expanded and has one.
        /// </summary>
        public void RefreshContent()
        {
            _title.Text = Title;
            _subTitle.Text = SubTitle;
            // An expanded card with an empty subtitle keeps it hidden, and a collapsed card hides
            // even a non-empty one.
            _subTitle.IsVisible = _isExpanded && !string.IsNullOrEmpty(SubTitle);
        }
    }
}
