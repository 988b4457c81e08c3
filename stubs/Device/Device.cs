// Stand-in for an Android phone, which can't be had here: a text device that loads the app, starts its
// [Activity(MainLauncher = true)], and after each command, once the UI thread is idle, prints the screen as text.
// It reads one command a line from standard input (see Usage); the tests drive it in-process.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Support.V4.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace ElraLix.Mobile.Device
{
    public static class Device
    {
        const string Usage = "commands: show | type <id> [text] | click <id> | click <row> <id> | editor <id> | item <row> | select <id> <n> | menu <id> | menu home"
            + " | pull <id> | scroll <row> | dialog positive|negative|neutral | back | rotate | prefs | restart | quit";

        static bool started;
        static Orientation orientation = Orientation.Portrait;

        public static void Main(string[] args)
        {
            Console.WriteLine(Usage);
            Console.Write(Open());
            string line;
            while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                Console.Write(Run(line));
        }

        /// <summary>Installs the app anew (no preferences) and opens it; answers the screen.</summary>
        public static string Open()
        {
            if (!started)
                Host.Start(Assembly.Load("ElraLix.Mobile.UI.Droid"));
            started = true;
            lock (SharedPreferences.Stores)
                SharedPreferences.Stores.Clear();
            return Run("restart");
        }

        /// <summary>Carries out one command as a user would, and answers the screen once the app is idle.</summary>
        public static string Run(string line)
        {
            string[] words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                return "";
            if (words[0] == "prefs")
                return Preferences();
            string refusal = null;
            Host.Post(() =>
            {
                try
                {
                    refusal = Do(words);
                }
                catch (Exception e) when (e is KeyNotFoundException || e is FormatException || e is IndexOutOfRangeException)
                {
                    refusal = e.Message;
                }
            });
            string busy = Host.WaitIdle(TimeSpan.FromSeconds(30)) ? "" : "(the app is still at work)\n";
            return refusal != null ? "refused: " + refusal + "\n" : busy + Screen();
        }

        static string Do(string[] words)
        {
            Activity top = Host.Activities.LastOrDefault();
            if (words[0] == "restart")
            {
                Host.Activities.Clear();
                Host.Dialogs.Clear();
                Type launcher = AppResources.App.GetTypes().First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
                Host.StartActivity(new Intent(Application.Context, launcher), null, -1);
                return null;
            }
            if (top == null)
                return "the app is closed";
            Dialog dialog = Host.Dialogs.LastOrDefault();
            switch (words[0])
            {
                case "show":
                    return null;
                case "type":
                    var edit = Find<EditText>(top, words[1]);
                    if (!edit.Enabled)
                        return words[1] + " is disabled";
                    edit.Text = words.Length > 2 ? words[2] : "";
                    return null;
                case "click":
                    View view = int.TryParse(words[1], out int row) ? Row(top, row).FindViewById(AppResources.Id("Id", words[2])) : Find<View>(top, words[1]);
                    if (view == null || !Shown(view) || !view.Enabled)
                        return words[words.Length - 1] + " can't be clicked";
                    view.PerformClick();
                    return null;
                case "editor":
                    Find<TextView>(top, words[1]).PerformEditorAction();
                    return null;
                case "item":
                    row = int.Parse(words[1]);
                    Row(top, row);
                    List(top).PerformItemClick(row);
                    return null;
                case "select":
                    Find<Spinner>(top, words[1]).SetSelection(int.Parse(words[2]));
                    return null;
                case "menu":
                    if (words[1] == "home")
                    {
                        if (!top.ActionBar.HomeAsUp)
                            return "this screen has no Up button";
                        top.OnOptionsItemSelected(new MenuItemImpl { ItemId = Android.Resource.Id.Home });
                        return null;
                    }
                    int itemId = AppResources.Id("Id", words[1]);
                    foreach (Toolbar toolbar in Views(top.Content).OfType<Toolbar>())
                    {
                        MenuItemImpl item = Items((MenuBuilder)toolbar.Menu).FirstOrDefault(i => i.ItemId == itemId);
                        if (item != null)
                        {
                            toolbar.PerformMenuItemClick(item);
                            return null;
                        }
                    }
                    return "no menu item " + words[1];
                case "pull":
                    var layout = Find<SwipeRefreshLayout>(top, words[1]);
                    if (!layout.Enabled)
                        return words[1] + " is disabled";
                    layout.Pull();
                    return null;
                case "scroll":
                    List(top).ScrollTo(int.Parse(words[1]));
                    return null;
                case "dialog":
                    if (dialog == null || !dialog.Buttons.ContainsKey(words[1]))
                        return "no dialog with a " + words[1] + " button";
                    var button = dialog.Buttons[words[1]];
                    // The dialog is dismissed before the button's handler runs, whereas Android's
                    // AlertDialog runs the handler first and dismisses afterwards.
                    dialog.Dismiss();
                    button.Item2?.Invoke(dialog, new DialogClickEventArgs());
                    return null;
                case "back":
                    if (dialog == null)
                        top.OnBackPressed();
                    else if (dialog.Cancelable)
                        dialog.Dismiss();
                    else
                        return "the dialog can't be cancelled";
                    return null;
                case "rotate":
                    // An activity that does not list Orientation in its config changes is refused
                    // here, whereas Android would destroy and recreate it when the device turns.
                    if ((top.Attribute.ConfigurationChanges & ConfigChanges.Orientation) == 0)
                        return top.GetType().Name + " does not handle the device turning";
                    orientation = orientation == Orientation.Portrait ? Orientation.Landscape : Orientation.Portrait;
                    top.OnConfigurationChanged(new Configuration { Orientation = orientation });
                    return null;
                default:
                    return Usage;
            }
        }

        static T Find<T>(Activity activity, string id) where T : View
        {
            View view = activity.Content?.FindViewById(AppResources.Id("Id", id));
            if (view == null)
                throw new KeyNotFoundException("no view " + id + " on this screen");
            if (!(view is T))
                throw new KeyNotFoundException(id + " is not a " + typeof(T).Name);
            return (T)view;
        }

        static ListView List(Activity activity)
        {
            ListView list = Views(activity.Content).OfType<ListView>().FirstOrDefault(Shown);
            if (list == null)
                throw new KeyNotFoundException("no list on this screen");
            return list;
        }

        static View Row(Activity activity, int row)
        {
            ListView list = List(activity);
            if (row < 0 || row >= list.ChildCount)
                throw new KeyNotFoundException("no row " + row + " in the list");
            return list.GetChildAt(row);
        }

        static IEnumerable<View> Views(View view)
        {
            yield return view;
            if (view is ViewGroup group && !(view is ListView))
                foreach (View descendant in group.Children.SelectMany(Views))
                    yield return descendant;
        }

        /// <summary>Whether the view and the views that hold it are visible.</summary>
        static bool Shown(View view)
        {
            for (; view != null; view = view.Container)
                if (view.Visibility != ViewStates.Visible)
                    return false;
            return true;
        }

        static IEnumerable<MenuItemImpl> Items(MenuBuilder menu)
        {
            return menu == null ? Enumerable.Empty<MenuItemImpl>() : menu.Items.SelectMany(i => new[] { i }.Concat(Items((MenuBuilder)i.SubMenu)));
        }

        /// <summary>The screen as text: the title, each view by id with its state, a list's rows, the menu, the dialog, the toasts.</summary>
        static string Screen()
        {
            var screen = new StringBuilder();
            Activity top = Host.Activities.LastOrDefault();
            if (top == null)
                screen.AppendLine("== (the app is closed)");
            else
            {
                screen.AppendLine("== " + top.Title + (top.ActionBar.HomeAsUp ? "  [Up]" : "") + "  (" + top.GetType().Name + ")");
                if (top.Content != null)
                    Print(top.Content, "", screen);
                foreach (Dialog dialog in Host.Dialogs)
                    screen.AppendLine("dialog: " + dialog.TitleText + " | " + dialog.MessageText
                        + string.Concat(dialog.Buttons.Select(b => " [" + b.Key + ": " + b.Value.Item1 + "]")));
            }
            lock (Host.Toasts)
            {
                screen.Append(string.Concat(Host.Toasts.Select(t => "toast: " + t + "\n")));
                Host.Toasts.Clear();
            }
            screen.Append(string.Concat(Host.Crashes.Select(e => "crash: " + e + "\n")));
            Host.Crashes.Clear();
            return screen.ToString();
        }

        static void Print(View view, string indent, StringBuilder screen)
        {
            if (view.Id != 0)
                screen.AppendLine(indent + Describe(view));
            if (view.Visibility == ViewStates.Gone)
                return;
            if (view is ListView list)
            {
                for (int row = 0; row < list.ChildCount; row++)
                {
                    screen.AppendLine(indent + "  [" + row + "]");
                    Print(list.GetChildAt(row), indent + "    ", screen);
                }
            }
            else if (view is ViewGroup group)
                foreach (View child in group.Children)
                    Print(child, indent, screen);
            if (view is Toolbar toolbar && toolbar.Menu != null)
                screen.AppendLine(indent + "  menu: " + string.Join(", ", Items((MenuBuilder)toolbar.Menu).Select(i =>
                    AppResources.Name("Id", i.ItemId) + " \"" + i.Title + "\"" + (i.Checked ? " (checked)" : ""))));
        }

        static string Describe(View view)
        {
            string id = view.Id == Android.Resource.Id.List ? "list" : AppResources.Name("Id", view.Id);
            var text = new StringBuilder(id + " " + view.GetType().Name);
            if (view is TextView textView)
                text.Append(" \"" + (textView.AllCaps ? textView.Text.ToUpper() : textView.Text) + "\"");
            if (view.Visibility != ViewStates.Visible)
                text.Append(" " + view.Visibility.ToString().ToLower());
            if (!view.Enabled)
                text.Append(" disabled");
            if (view is CheckBox checkBox && checkBox.Checked)
                text.Append(" checked");
            if (view is ImageView image && image.ColorFilter != null)
                text.Append(" filter " + image.ColorFilter);
            if (view is Spinner spinner && spinner.Adapter != null)
                text.Append(" items: " + string.Join(" | ", Enumerable.Range(0, spinner.Adapter.Count).Select(n =>
                    (n == spinner.SelectedItemPosition ? "*" : "") + Text(spinner.Adapter.GetView(n, null, spinner)))));
            return text.ToString();
        }

        /// <summary>The text that a view drawn by an adapter shows.</summary>
        static string Text(View view)
        {
            return string.Join(" ", Views(view).OfType<TextView>().Select(t => t.Text));
        }

        static string Preferences()
        {
            lock (SharedPreferences.Stores)
                return string.Concat(SharedPreferences.Stores.SelectMany(store => store.Value.Select(p =>
                    store.Key + ": " + (AppResources.Name("String", int.TryParse(p.Key, out int key) ? key : 0) ?? p.Key) + " = " + p.Value + "\n")));
        }
    }
}
