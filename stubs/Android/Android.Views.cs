// Stand-in for Mono.Android's Android.Views and Android.Views.InputMethods: views that keep their state and
// raise their events, the layout inflater that builds them from the app's layout XML, and menus.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8
    }

    public class View : Java.Lang.Object
    {
        public Context Context { get; internal set; }
        internal ViewGroup Container { get; set; }
        public int Id { get; set; }
        public ViewStates Visibility { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Focusable { get; set; }
        public bool FocusableInTouchMode { get; set; }
        public bool Clickable { get; set; }

        public int Top
        {
            // This is always 0 here; Android gives the view's position in its parent after layout.
            get { return 0; }
        }

        public IBinder WindowToken
        {
            // This is always null here, unlike on Android, where a view attached to a window gives
            // that window's token.
            get { return null; }
        }

        public event EventHandler Click;

        public bool HasOnClickListeners
        {
            get { return Click != null; }
        }

        internal virtual void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }

        public bool RequestFocus()
        {
            // This is always true here. Android gives false when the view cannot take focus, for
            // example when it is not focusable or not visible.
            return true;
        }

        public View FindViewById(int id)
        {
            return Id == id ? this : (this as ViewGroup)?.Children.Select(c => c.FindViewById(id)).FirstOrDefault(v => v != null);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }
    }

    public class ViewGroup : View
    {
        internal List<View> Children { get; } = new List<View>();

        internal void Add(View child)
        {
            child.Container = this;
            Children.Add(child);
        }

        public int ChildCount
        {
            get { return Children.Count; }
        }

        public View GetChildAt(int index)
        {
            // A negative index throws here, where Android returns null for any index out of range.
            return index < Children.Count ? Children[index] : null;
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;

        internal LayoutInflater(Context context)
        {
            this.context = context;
        }

        /// <summary>
        /// The root is ignored here: the new view is neither attached to it nor given its layout
        /// parameters. Android adds the view to a root that is not null.
        /// </summary>
        public View Inflate(int resource, ViewGroup root)
        {
            return Build(context, AppResources.Load("layout", "Layout", resource));
        }

        /// <summary>Builds the views of a layout element: android:id, text, visibility and enabled.</summary>
        internal static View Build(Context context, XElement element)
        {
            string name = element.Name.LocalName;
            Type type = typeof(View).Assembly.GetTypes().First(t => typeof(View).IsAssignableFrom(t)
                && (name.Contains('.') ? string.Equals(t.FullName, name, StringComparison.OrdinalIgnoreCase) : t.Name == name));
            var view = (View)Activator.CreateInstance(type);
            view.Context = context;
            foreach (XAttribute attribute in element.Attributes().Where(a => a.Name.Namespace == AppResources.Android))
            {
                string value = attribute.Value;
                switch (attribute.Name.LocalName)
                {
                    case "id":
                        view.Id = AppResources.ViewId(value);
                        break;
                    case "text":
                        ((TextView)view).Text = AppResources.Resolve(value);
                        break;
                    case "visibility":
                        view.Visibility = Enum.Parse<ViewStates>(value, true);
                        break;
                    case "enabled":
                        view.Enabled = bool.Parse(value);
                        break;
                }
            }
            foreach (XElement child in element.Elements())
                ((ViewGroup)view).Add(Build(context, child));
            return view;
        }
    }

    public interface IMenu
    {
        IMenuItem GetItem(int index);
    }

    public interface ISubMenu : IMenu
    {
    }

    public interface IMenuItem
    {
        int ItemId { get; }

        ISubMenu SubMenu { get; }

        IMenuItem SetChecked(bool @checked);
    }

    /// <summary>A menu read from the app's menu XML: items, their submenus and single-choice groups.</summary>
    internal class MenuBuilder : ISubMenu
    {
        internal List<MenuItemImpl> Items { get; } = new List<MenuItemImpl>();

        public IMenuItem GetItem(int index)
        {
            return Items[index];
        }

        internal static MenuBuilder Parse(XElement menu)
        {
            var result = new MenuBuilder();
            foreach (XElement element in menu.Elements())
            {
                bool isGroup = element.Name.LocalName == "group";
                var group = isGroup && (string)element.Attribute(AppResources.Android + "checkableBehavior") == "single" ? new List<MenuItemImpl>() : null;
                foreach (XElement item in isGroup ? element.Elements("item") : new[] { element })
                {
                    var menuItem = new MenuItemImpl
                    {
                        ItemId = AppResources.ViewId((string)item.Attribute(AppResources.Android + "id")),
                        Title = AppResources.Resolve((string)item.Attribute(AppResources.Android + "title")),
                        SubMenu = item.Element("menu") == null ? null : Parse(item.Element("menu")),
                        Group = group
                    };
                    group?.Add(menuItem);
                    result.Items.Add(menuItem);
                }
            }
            return result;
        }
    }

    internal class MenuItemImpl : IMenuItem
    {
        public int ItemId { get; internal set; }
        public ISubMenu SubMenu { get; internal set; }
        internal string Title { get; set; }
        internal bool Checked { get; private set; }
        internal List<MenuItemImpl> Group { get; set; }

        public IMenuItem SetChecked(bool @checked)
        {
            if (@checked && Group != null)
                Group.ForEach(i => i.Checked = false);
            Checked = @checked;
            return this;
        }
    }
}

namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags
    {
        None = 0
    }

    public class InputMethodManager : Java.Lang.Object
    {
        internal InputMethodManager()
        {
        }

        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
        {
            return true;
        }
    }
}
