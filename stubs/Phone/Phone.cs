// Stand-in for the phone's screen and touch: no renderer runs here, so the current screen is printed
// as text (the top page of the navigation stack, then any popup). Every visible label and entry text
// shows; what can be tapped or typed into is numbered. Commands: tap N, type N some text, enter N,
// back, quit.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Drive.Client.Controls.Popups;
using Drive.Client.Controls.Stacklist;
using FFImageLoading.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Phone
{
    public static class Phone
    {
        private static readonly List<object> Targets = new List<object>();
        private static Page _shownPage;

        public static MainLoop Loop { get; } = new MainLoop();

        /// <summary>
        /// Sets the platform up and starts the app, as the phone does when the app's icon is tapped.
        /// </summary>
        public static void Start()
        {
            Device.PlatformServices = new PhonePlatformServices(Loop);
            Device.Info = new PhoneDeviceInfo();
            DependencyService.Register<ISystemResourcesProvider, PhoneSystemResources>();
            DependencyService.Register<Drive.Client.Services.Media.IPickMediaService, PhoneMediaPicker>();
            DependencyService.RegisterSingleton<System.Net.Http.HttpMessageHandler>(Loop.CreateNetwork());
            Loop.Run(() =>
            {
                var app = new Drive.Client.App();
                Application.Current = app;
                app.SendStart();
            });
        }

        public static Page CurrentPage => (Application.Current.MainPage as NavigationPage)?.CurrentPage ?? Application.Current.MainPage;

        /// <summary>
        /// Runs one typed command and returns the screen that follows it.
        /// </summary>
        public static string Execute(string command)
        {
            string[] parts = command.Trim().Split(' ', 3);
            int number = parts.Length > 1 && int.TryParse(parts[1], out int parsed) ? parsed : 0;
            object target = number > 0 && number <= Targets.Count ? Targets[number - 1] : null;
            switch (parts[0])
            {
                case "back":
                    // The result of SendBackButtonPressed is ignored, so when no page handles back
                    // nothing happens, whereas on Android the unhandled back press leaves the app.
                    Loop.Run(() => Application.Current.MainPage.SendBackButtonPressed());
                    break;
                case "tap" when target is Action tap:
                    Loop.Run(tap);
                    break;
                case "type" when target is InputView input:
                    // Sets the whole text at once and replaces what was there, so TextChanged
                    // fires once with the full value rather than once per keystroke as on a phone.
                    Loop.Run(() => input.Text = parts.Length > 2 ? parts[2] : string.Empty);
                    break;
                case "enter" when target is Entry entry:
                    Loop.Run(entry.SendCompleted);
                    break;
                default:
                    return "? commands: tap N, type N text, enter N, back, quit\n" + Render();
            }
            return Render();
        }

        public static string Render()
        {
            var page = CurrentPage;
            if (page != _shownPage)
            {
                _shownPage = page;
                // A page gets Appearing only when a render finds it on top, and Disappearing
                // never, unlike a phone, where the platform raises both as pages are shown and
                // hidden.
                Loop.Run(page.SendAppearing);
            }
            Targets.Clear();
            var screen = new StringBuilder();
            screen.AppendLine("==== " + page.GetType().Name + " ====");
            Walk(page, screen);
            return screen.ToString();
        }

        private static void Walk(Element element, StringBuilder screen)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                return;
            }
            if (element is SinglePopupViewBase)
            {
                screen.AppendLine("---- " + element.GetType().Name + " ----");
            }
            // Only a tap recognizer that has a Command counts, so a view that handles just the
            // Tapped event can't be tapped here, unlike on a phone.
            if (element is View view && TapOf(view) is TapGestureRecognizer recognizer)
            {
                string text = TextOf(view);
                AddTarget(screen, (Action)(() => recognizer.SendTapped(view)), string.IsNullOrWhiteSpace(text) ? ImageOf(view) ?? "(tap)" : text);
                // Views inside a tappable view are not listed, so they can't be tapped or typed
                // into here, unlike on a phone.
                return;
            }
            switch (element)
            {
                case InputView input:
                    string placeholder = (input as Entry)?.Placeholder ?? (input as Editor)?.Placeholder;
                    string value = input is Entry { IsPassword: true } && !string.IsNullOrEmpty(input.Text) ? new string('*', input.Text.Length) : input.Text;
                    AddTarget(screen, input, $"{placeholder}: {value}");
                    return;
                case Label label:
                    string line = TextOf(label);
                    if (!string.IsNullOrWhiteSpace(line))
                    {
                        screen.AppendLine(line);
                    }
                    return;
                case StackLayout { Orientation: StackOrientation.Horizontal } row when !HasTargets(row):
                    string joined = TextOf(row);
                    if (!string.IsNullOrWhiteSpace(joined))
                    {
                        screen.AppendLine(joined);
                    }
                    return;
                case ListView list:
                    WalkList(list, screen);
                    return;
                case CachedImage image:
                    screen.Append(ImageOf(image) is string name ? name + Environment.NewLine : string.Empty);
                    return;
            }
            foreach (var child in ((IElementController)element).LogicalChildren)
            {
                Walk(child, screen);
            }
        }

        private static void WalkList(ListView list, StringBuilder screen)
        {
            if (list.HeaderElement != null)
            {
                Walk(list.HeaderElement, screen);
            }
            if (!list.IsGroupingEnabled)
            {
                for (int index = 0; index < list.TemplatedItems.Count; index++)
                {
                    WalkRow(list, screen, list.TemplatedItems[index], -1, index);
                }
                return;
            }
            for (int groupIndex = 0; groupIndex < list.TemplatedItems.Count; groupIndex++)
            {
                var group = ((ITemplatedItemsList<Cell>)list.TemplatedItems).GetGroup(groupIndex);
                if (group.HeaderContent is ViewCell header)
                {
                    Walk(header.View, screen);
                }
                for (int index = 0; index < group.Count; index++)
                {
                    WalkRow(list, screen, group[index], groupIndex, index);
                }
            }
        }

        private static void WalkRow(ListView list, StringBuilder screen, Cell cell, int groupIndex, int index)
        {
            var view = (cell as ViewCell)?.View;
            if (view == null || TapOf(view) != null)
            {
                Walk(view, screen);
                return;
            }
            // The row is a target; the targets inside it follow it, indented.
            Action tap = groupIndex < 0 ? () => list.NotifyRowTapped(index, cell) : () => list.NotifyRowTapped(groupIndex, index, cell);
            Targets.Add(tap);
            int number = Targets.Count;
            var row = new StringBuilder();
            Walk(view, row);
            string[] lines = row.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
            screen.AppendLine($"[{number}] " + string.Join(" | ", lines.Where(line => !line.StartsWith("["))));
            foreach (string line in lines.Where(line => line.StartsWith("[")))
            {
                screen.AppendLine("    " + line);
            }
        }

        private static void AddTarget(StringBuilder screen, object target, string text)
        {
            Targets.Add(target);
            screen.AppendLine($"[{Targets.Count}] {text}");
        }

        /// <summary>
        /// The view's tap that does something, if it has one.
        /// </summary>
        private static TapGestureRecognizer TapOf(View view) => view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault(tap => tap.Command != null);

        private static bool HasTargets(Element element) =>
            element is InputView || element is ListView
            || element is View view && TapOf(view) != null
            || ((IElementController)element).LogicalChildren.Any(HasTargets);

        private static string TextOf(Element element)
        {
            if (element is VisualElement visual && !visual.IsVisible)
            {
                return string.Empty;
            }
            string selected = element is CommonStackListItem { IsSelected: true, IsOnSelectionVisualChangesEnabled: true } ? " (selected)" : string.Empty;
            string own = element switch
            {
                Label label => !string.IsNullOrEmpty(label.Text) ? label.Text : label.FormattedText?.ToString() ?? string.Empty,
                InputView input => input.Text ?? string.Empty,
                _ => string.Empty,
            };
            var parts = new[] { own }.Concat(((IElementController)element).LogicalChildren.Select(TextOf)).Where(part => !string.IsNullOrWhiteSpace(part));
            return string.Join(" ", parts) + selected;
        }

        private static string ImageOf(Element element)
        {
            if (element is CachedImage image)
            {
                string name = ((image.Source as UriImageSource)?.Uri?.ToString() ?? (image.Source as FileImageSource)?.File)?.TrimEnd('/').Split('/').Last();
                int at = name?.LastIndexOf("images.", StringComparison.OrdinalIgnoreCase) ?? -1;
                return name == null ? null : "(image " + (at >= 0 ? name.Substring(at + 7) : name) + ")";
            }
            return ((IElementController)element).LogicalChildren.Select(ImageOf).FirstOrDefault(name => name != null);
        }
    }
}
