// Stands in for the phone's screen: prints the page on top (with its popups, dialogs, loading text and toasts) as
// text by walking the visual tree, numbers what can be tapped, swiped, typed into or picked, and carries out those commands
// through the controls' own controller calls, as a platform's renderers do.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Plugin.Toasts;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PhoneHost
{
    public static class Screen
    {
        class Target
        {
            public string Text;
            public string Name;
            public Element Element;
            public Func<Task> Tap;
        }

        static readonly List<Target> targets = new List<Target>();
        static readonly List<AlertArguments> alerts = new List<AlertArguments>();
        static readonly List<ActionSheetArguments> sheets = new List<ActionSheetArguments>();
        static readonly Dictionary<ConfirmConfig, TaskCompletionSource<bool>> confirms = new Dictionary<ConfirmConfig, TaskCompletionSource<bool>>();
        static readonly List<string> opened = new List<string>();
        // How many toasts a screen has printed: one raised since then is printed even if its time ran out while the app was busy.
        static int toastsPrinted;
        static readonly Dictionary<ItemsView, Dictionary<object, View>> realized = new Dictionary<ItemsView, Dictionary<object, View>>();
        static readonly FieldInfo namesField = typeof(NameScope).GetField("_names", BindingFlags.NonPublic | BindingFlags.Instance);
        static Dictionary<object, string> names = new Dictionary<object, string>();
        static StringBuilder output;

        /// <summary>
        /// Takes the alerts and action sheets that pages raise, and answers the dialogs' confirms from the screen.
        /// </summary>
        public static void Attach()
        {
            MessagingCenter.Subscribe<Page, AlertArguments>(typeof(Screen), Page.AlertSignalName, (page, args) => alerts.Add(args));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(typeof(Screen), Page.ActionSheetSignalName, (page, args) => sheets.Add(args));
            UserDialogs.Answer = config =>
            {
                var answer = new TaskCompletionSource<bool>();
                lock (confirms) confirms[config] = answer;
                return answer.Task;
            };
        }

        public static void Opened(string uri) => opened.Add(uri);

        public static string Render()
        {
            output = new StringBuilder();
            targets.Clear();
            names = new Dictionary<object, string>();
            var main = Application.Current?.MainPage;
            if (main == null)
                return "(no page)";

            // A platform shows these pages, so they may raise their alerts.
            foreach (var shown in new[] { main }.Concat(main.Navigation.ModalStack).Concat(PopupNavigation.Instance.PopupStack))
                EnablePlatform(shown);
            var page = Shown(main, true);
            var depth = page.Parent is NavigationPage nav ? nav.Navigation.NavigationStack.Count : 1;
            Line($"== {page.Title ?? page.GetType().Name} ==" + (depth > 1 ? $"  (stack {depth})" : "") + (main.Navigation.ModalStack.Count > 0 ? "  (modal)" : ""));

            var popups = PopupNavigation.Instance.PopupStack;
            ConfirmConfig[] open;
            lock (confirms) open = UserDialogs.Open.ToArray();
            // While a confirm, alert or action sheet is open, only its buttons are listed and the
            // page under it is not, since such a dialog takes every tap.
            if (open.Length > 0 || alerts.Count > 0 || sheets.Count > 0)
            {
                RenderDialogs(open);
            }
            else if (popups.Count > 0)
            {
                Line("--- popup ---");
                // Only the top popup is walked; the pages and popups under it are not listed.
                Walk(popups[popups.Count - 1]);
            }
            else
            {
                foreach (var item in page.ToolbarItems)
                    Add(item.Text, () => { ((IMenuItemController)item).Activate(); return Task.CompletedTask; }, item, "toolbar: ");
                Walk(page);
            }
            if (UserDialogs.Loading != null)
                Line($"(loading {UserDialogs.Loading})");
            var toasts = ToastNotification.Shown;
            foreach (var toast in toasts.Where((t, i) => i >= toastsPrinted || t.Until > DateTime.Now))
                Line($"(toast {toast.Type}: {toast.Title} {toast.Description})".Replace("  ", " "));
            toastsPrinted = toasts.Count;
            foreach (var uri in opened)
                Line($"(opened {uri})");
            opened.Clear();
            return output.ToString();
        }

        /// <summary>
        /// The page on top: of the top modal page, else of the main page, through flyouts (their menu when open,
        /// if asked), navigation and tabs.
        /// </summary>
        static Page Shown(Page main, bool menu)
        {
            var page = main.Navigation.ModalStack.LastOrDefault() ?? main;
            while (true)
            {
                if (page is MasterDetailPage md && !(menu && md.IsPresented) && md.Detail != null) page = md.Detail;
                else if (page is FlyoutPage fp && !(menu && fp.IsPresented) && fp.Detail != null) page = fp.Detail;
                else if (page is MasterDetailPage mdm && mdm.IsPresented) page = mdm.Master;
                else if (page is FlyoutPage fpm && fpm.IsPresented) page = fpm.Flyout;
                else if (page is NavigationPage np && np.CurrentPage != null) page = np.CurrentPage;
                else if (page is TabbedPage tp && tp.CurrentPage != null) page = tp.CurrentPage;
                else break;
            }
            return page;
        }

        static Page appeared;
        static readonly HashSet<NavigationPage> followed = new HashSet<NavigationPage>();

        /// <summary>
        /// Pages appear as they are pushed or popped, before the code that navigated goes on, as on a phone.
        /// </summary>
        public static void Follow(Application app)
        {
            app.ModalPushed += (s, e) => { Follow(e.Modal); Appear(); };
            app.ModalPopped += (s, e) => Appear();
            app.DescendantAdded += (s, e) => Follow(e.Element);
            Follow(app.MainPage);
        }

        static void Follow(Element element)
        {
            if (element is NavigationPage np && followed.Add(np))
            {
                np.Pushed += (s, e) => Appear();
                np.Popped += (s, e) => Appear();
                np.PoppedToRoot += (s, e) => Appear();
            }
            foreach (var child in ((IElementController)element)?.LogicalChildren ?? Enumerable.Empty<Element>())
                Follow(child);
        }

        /// <summary>
        /// As a platform does when another page comes on top (the menu opens over a page, which stays shown): the page
        /// that leaves disappears and the new one appears. Says whether that happened.
        /// </summary>
        public static bool Appear()
        {
            var main = Application.Current?.MainPage;
            var page = main == null ? null : Shown(main, false);
            if (page == appeared)
                return false;
            appeared?.SendDisappearing();
            appeared = page;
            page?.SendAppearing();
            return true;
        }

        static void RenderDialogs(ConfirmConfig[] open)
        {
            foreach (var config in open)
            {
                Line($"*** {config.Title}: {config.Message}");
                Add(config.OkText, () => Answer(config, true), null);
                Add(config.CancelText, () => Answer(config, false), null);
            }
            foreach (var alert in alerts.ToList())
            {
                Line($"*** {alert.Title}: {alert.Message}");
                if (alert.Accept != null)
                    Add(alert.Accept, () => { alerts.Remove(alert); alert.SetResult(true); return Task.CompletedTask; }, null);
                Add(alert.Cancel, () => { alerts.Remove(alert); alert.SetResult(false); return Task.CompletedTask; }, null);
            }
            foreach (var sheet in sheets.ToList())
            {
                Line($"*** {sheet.Title}");
                foreach (var button in new[] { sheet.Destruction }.Concat(sheet.Buttons ?? Enumerable.Empty<string>()).Concat(new[] { sheet.Cancel }).Where(b => b != null))
                    Add(button, () => { sheets.Remove(sheet); sheet.SetResult(button); return Task.CompletedTask; }, null);
            }
        }

        static Task Answer(ConfirmConfig config, bool ok)
        {
            TaskCompletionSource<bool> answer;
            lock (confirms)
            {
                confirms.TryGetValue(config, out answer);
                confirms.Remove(config);
            }
            answer?.TrySetResult(ok);
            return Task.CompletedTask;
        }

        static void Walk(Element element)
        {
            // Hidden elements and everything inside them are left out, because nothing of them is
            // drawn.
            if (element is VisualElement visual && !visual.IsVisible)
                return;
            if (NameScope.GetNameScope(element) is NameScope scope && namesField?.GetValue(scope) is Dictionary<string, object> scopeNames)
                foreach (var pair in scopeNames)
                    names[pair.Value] = pair.Key;

            // A tap fires every tap gesture on the view at once, whatever number of taps each one
            // requires.
            var tapGestures = (element as View)?.GestureRecognizers.OfType<TapGestureRecognizer>().ToList() ?? new List<TapGestureRecognizer>();
            Func<Task> tapped = tapGestures.Count == 0 ? null : (Func<Task>)(() =>
            {
                foreach (var gesture in tapGestures)
                    gesture.SendTapped((View)element);
                return Task.CompletedTask;
            });

            switch (element)
            {
                case Label label:
                    // Formatted text is printed as its spans' texts joined, with no styling; a tap
                    // fires only the label's own gestures, so no single span can be tapped.
                    var text = label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text;
                    if (!string.IsNullOrWhiteSpace(text))
                        Add(text.Trim(), tapped, label);
                    return;
                case Button button:
                    Add(button.Text ?? button.ImageSource?.ToString() ?? "(button)", () => { ((IButtonController)button).SendClicked(); return Task.CompletedTask; }, button, "(", ")");
                    return;
                case ImageButton imageButton:
                    Add(imageButton.Source?.ToString() ?? "(image)", () => { ((IButtonController)imageButton).SendClicked(); return Task.CompletedTask; }, imageButton, "(", ")");
                    return;
                case Entry entry:
                    Add(Show(entry.IsPassword && !string.IsNullOrEmpty(entry.Text) ? new string('*', entry.Text.Length) : entry.Text, entry.Placeholder), tapped, entry, "<", ">");
                    return;
                case Editor editor:
                    Add(Show(editor.Text, editor.Placeholder), tapped, editor, "<", ">");
                    return;
                case Picker picker:
                    Add($"{picker.Title}: {(picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : "-")}  of {string.Join(" | ", picker.Items.Take(12))}{(picker.Items.Count > 12 ? " ..." : "")}", tapped, picker, "{", "}");
                    return;
                case DatePicker datePicker:
                    Add(datePicker.Date.ToString("yyyy-MM-dd"), tapped, datePicker, "{", "}");
                    return;
                case Switch toggle:
                    Add(toggle.IsToggled ? "on" : "off", () => { toggle.IsToggled = !toggle.IsToggled; return Task.CompletedTask; }, toggle, "[", "]");
                    return;
                case CheckBox check:
                    Add(check.IsChecked ? "x" : " ", () => { check.IsChecked = !check.IsChecked; return Task.CompletedTask; }, check, "[", "]");
                    return;
                case WebView web:
                    // No page is loaded: only the URL, or the length of the inline HTML, is
                    // printed.
                    Line($"(web {(web.Source as UrlWebViewSource)?.Url ?? (web.Source as HtmlWebViewSource)?.Html?.Length + " chars of html"})");
                    return;
                case ListView list:
                    WalkList(list);
                    return;
                case ItemsView items:
                    WalkItems(items);
                    return;
            }

            if (tapped != null)
                Add(Summary(element), tapped, element, "> ");
            // A tap on a swipe stands for the finger's swipe that a platform raises.
            foreach (var swipe in (element as View)?.GestureRecognizers.OfType<SwipeGestureRecognizer>().ToList() ?? new List<SwipeGestureRecognizer>())
                foreach (var direction in new[] { SwipeDirection.Left, SwipeDirection.Right, SwipeDirection.Up, SwipeDirection.Down }.Where(d => swipe.Direction.HasFlag(d)))
                    Add("swipe " + direction.ToString().ToLowerInvariant(), () => { swipe.SendSwiped((View)element, direction); return Task.CompletedTask; }, element, "> ");
            foreach (var child in ((IElementController)element).LogicalChildren.ToList())
                Walk(child);
        }

        static void WalkList(ListView list)
        {
            var cells = list.TemplatedItems;
            if (list.IsGroupingEnabled)
            {
                for (int group = 0; group < cells.Count; group++)
                {
                    var groupCells = ((ITemplatedItemsList<Cell>)cells).GetGroup(group);
                    // A group header cell is printed with no tap action.
                    if (groupCells.HeaderContent is Cell header)
                        WalkCell(header, null);
                    for (int i = 0; i < groupCells.Count; i++)
                    {
                        var cell = groupCells[i];
                        int g = group, index = i;
                        WalkCell(cell, () => { list.NotifyRowTapped(g, index, cell); return Task.CompletedTask; });
                    }
                }
                return;
            }
            for (int i = 0; i < cells.Count; i++)
            {
                var cell = cells[i];
                int index = i;
                WalkCell(cell, () => { list.NotifyRowTapped(index, cell); return Task.CompletedTask; });
            }
        }

        /// <summary>
        /// Cells other than text cells and their subclasses, switch cells, entry cells and view
        /// cells that have a view print nothing.
        /// </summary>
        static void WalkCell(Cell cell, Func<Task> tap)
        {
            switch (cell)
            {
                case TextCell textCell:
                    Add($"{textCell.Text} {textCell.Detail}".Trim(), tap, cell, "- ");
                    break;
                case SwitchCell switchCell:
                    // A tap on a switch cell flips On itself rather than raising the list's row
                    // tap.
                    Add($"{switchCell.Text} [{(switchCell.On ? "on" : "off")}]", () => { switchCell.On = !switchCell.On; return Task.CompletedTask; }, cell, "- ");
                    break;
                case EntryCell entryCell:
                    Add($"{entryCell.Label} <{Show(entryCell.Text, entryCell.Placeholder)}>", tap, cell, "- ");
                    break;
                case ViewCell viewCell when viewCell.View != null:
                    if (tap != null)
                        Add(Summary(viewCell.View), tap, cell, "- ");
                    if (tap == null || HasControls(viewCell.View))
                        Walk(viewCell.View);
                    break;
            }
        }

        /// <summary>
        /// Items views draw their rows only through a renderer: the rows are made here from the template, once per item.
        /// </summary>
        static void WalkItems(ItemsView items)
        {
            // Every item gets its own row at once, and keeps it for as long as the items view
            // lives, instead of only the visible rows being made and recycled; rows are keyed by
            // the item itself, so equal items share one row.
            if (!realized.TryGetValue(items, out var views))
                realized[items] = views = new Dictionary<object, View>();
            var selectable = items as SelectableItemsView;
            foreach (var item in items.ItemsSource?.Cast<object>().ToList() ?? new List<object>())
            {
                Func<Task> select = selectable == null || selectable.SelectionMode == SelectionMode.None ? null : (Func<Task>)(() =>
                {
                    // In single mode a tap selects the item even when it is already selected; in
                    // multiple mode a tap adds the item to SelectedItems or removes it.
                    if (selectable.SelectionMode == SelectionMode.Single)
                        selectable.SelectedItem = item;
                    else if (!selectable.SelectedItems.Remove(item))
                        selectable.SelectedItems.Add(item);
                    return Task.CompletedTask;
                });
                var template = items.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, items) : items.ItemTemplate;
                if (template == null)
                {
                    Add(item.ToString(), select, items, "- ");
                    continue;
                }
                if (!views.TryGetValue(item, out var view))
                {
                    var content = template.CreateContent();
                    view = content as View ?? (content as ViewCell)?.View;
                    view.BindingContext = item;
                    // The row's parent is the items view itself, so inherited resources and styles
                    // reach the row through that view.
                    view.Parent = items;
                    views[item] = view;
                }
                if (select != null)
                    Add(Summary(view), select, items, "- ");
                if (select == null || HasControls(view))
                    Walk(view);
            }
        }

        static void EnablePlatform(Page page)
        {
            page.IsPlatformEnabled = true;
            foreach (var child in ((IElementController)page).LogicalChildren.OfType<Page>())
                EnablePlatform(child);
        }

        static bool HasControls(Element element)
        {
            return element is Button || element is ImageButton || element is InputView || element is Picker || element is DatePicker
                || element is Switch || element is CheckBox || (element as View)?.GestureRecognizers.Count > 0
                || ((IElementController)element).LogicalChildren.Any(HasControls);
        }

        static string Summary(Element element)
        {
            var texts = new List<string>();
            void collect(Element e)
            {
                if (e is VisualElement v && !v.IsVisible)
                    return;
                if (e is Label l && !string.IsNullOrWhiteSpace(l.Text)) texts.Add(l.Text.Trim());
                else if (e is Button b && !string.IsNullOrWhiteSpace(b.Text)) texts.Add(b.Text.Trim());
                foreach (var child in ((IElementController)e).LogicalChildren)
                    collect(child);
            }
            collect(element);
            var summary = string.Join(" ", texts);
            return summary.Length > 70 ? summary.Substring(0, 70) + "..." : summary.Length > 0 ? summary : element.GetType().Name;
        }

        static string Show(string text, string placeholder) => string.IsNullOrEmpty(text) ? $"_{placeholder}_" : text;

        static void Add(string text, Func<Task> tap, Element element, string open = "", string close = "")
        {
            string name = null;
            if (element != null)
                names.TryGetValue(element, out name);
            var tappable = tap != null || element is InputView || element is Picker || element is DatePicker;
            if (!tappable)
            {
                Line(text);
                return;
            }
            targets.Add(new Target { Text = text, Name = name, Element = element, Tap = tap });
            Line($"[{targets.Count}] {open}{text}{close}" + (name != null ? $"  #{name}" : ""));
        }

        static void Line(string text) => output.AppendLine(text);

        static Target Find(string key)
        {
            if (int.TryParse(key, out var number) && number >= 1 && number <= targets.Count)
                return targets[number - 1];
            return targets.FirstOrDefault(t => string.Equals(t.Name, key, StringComparison.OrdinalIgnoreCase))
                ?? targets.FirstOrDefault(t => string.Equals(t.Text, key, StringComparison.OrdinalIgnoreCase))
                ?? targets.FirstOrDefault(t => t.Text != null && t.Text.IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        /// <summary>
        /// Carries out one command; answers what went wrong, or null.
        /// </summary>
        public static string Execute(string line, Func<bool> back)
        {
            var words = line.Trim().Split(new[] { ' ' }, 2);
            var rest = words.Length > 1 ? words[1].Trim() : "";
            switch (words[0].ToLowerInvariant())
            {
                case "":
                    return null;
                case "tap":
                {
                    var target = Find(rest);
                    if (target?.Tap == null)
                        return target == null ? $"nothing to tap called '{rest}'" : $"'{rest}' cannot be tapped";
                    target.Tap();
                    return null;
                }
                case "type":
                {
                    var parts = rest.Split(new[] { ' ' }, 2);
                    var target = Find(parts[0]);
                    var value = parts.Length > 1 ? parts[1] : "";
                    switch (target?.Element)
                    {
                        case Entry entry: entry.Text = value; return null;
                        case Editor editor: editor.Text = value; return null;
                        case EntryCell cell: cell.Text = value; return null;
                    }
                    return $"nothing to type into called '{parts[0]}'";
                }
                case "pick":
                {
                    var parts = rest.Split(new[] { ' ' }, 2);
                    var target = Find(parts[0]);
                    var value = parts.Length > 1 ? parts[1] : "";
                    if (target?.Element is Picker picker)
                    {
                        var index = picker.Items.IndexOf(picker.Items.FirstOrDefault(i => string.Equals(i, value, StringComparison.OrdinalIgnoreCase))
                            ?? picker.Items.FirstOrDefault(i => i.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0));
                        if (index < 0)
                            return $"'{value}' is not among the items";
                        picker.SelectedIndex = index;
                        return null;
                    }
                    if (target?.Element is DatePicker datePicker)
                    {
                        // The date is parsed with the current culture and set straight on Date; no
                        // picker dialog is shown.
                        if (!DateTime.TryParse(value, out var date))
                            return $"'{value}' is not a date";
                        datePicker.Date = date;
                        return null;
                    }
                    return $"nothing to pick from called '{parts[0]}'";
                }
                case "back":
                    return back() ? null : "back is not handled here";
                case "menu":
                {
                    var main = Application.Current.MainPage;
                    // Only the main page's own flyout is toggled, so a flyout page inside
                    // navigation or a modal is not reached.
                    if (main is MasterDetailPage md) md.IsPresented = !md.IsPresented;
                    else if (main is FlyoutPage fp) fp.IsPresented = !fp.IsPresented;
                    else return "this screen has no menu";
                    return null;
                }
                default:
                    return "commands: tap <text|name|number>, type <name|number> <text>, pick <name|number> <item>, wait <text>, back, menu, quit (an empty line shows the screen again)";
            }
        }
    }
}
