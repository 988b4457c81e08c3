// Stand-in for Mono.Android's Android.Widget: the widgets and adapters that the app uses, keeping their state
// (text, visibility, checked, colour filter, selection, a list's rows made by its adapter) and raising their events.
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Java.Lang;

namespace Android.Widget
{
    public class TextView : View
    {
        string text = "";

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; }
        }

        internal bool AllCaps { get; private set; }

        public ICharSequence TextFormatted
        {
            set { Text = value?.ToString(); }
        }

        /// <summary>
        /// The buffer type is ignored; only the text's string is kept.
        /// </summary>
        public void SetText(ICharSequence text, BufferType type)
        {
            TextFormatted = text;
        }

        public void SetAllCaps(bool allCaps)
        {
            AllCaps = allCaps;
        }

        public event EventHandler<EditorActionEventArgs> EditorAction;

        internal void PerformEditorAction()
        {
            EditorAction?.Invoke(this, new EditorActionEventArgs());
        }

        public enum BufferType
        {
            Normal = 0,
            Spannable = 1,
            Editable = 2
        }

        public class EditorActionEventArgs : EventArgs
        {
        }
    }

    public class EditText : TextView
    {
    }

    public class Button : TextView
    {
    }

    public class CheckBox : Button
    {
        public bool Checked { get; set; }

        internal override void PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
        }
    }

    public class ImageView : View
    {
        public ColorFilter ColorFilter { get; private set; }

        public void SetColorFilter(ColorFilter cf)
        {
            ColorFilter = cf;
        }

        public void SetColorFilter(Color color)
        {
            ColorFilter = new ColorFilter(color);
        }
    }

    public class ImageButton : ImageView
    {
    }

    public class ProgressBar : View
    {
    }

    public class LinearLayout : ViewGroup
    {
    }

    public interface IAdapter
    {
        int Count { get; }

        Java.Lang.Object GetItem(int position);

        long GetItemId(int position);

        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter
    {
    }

    public interface ISpinnerAdapter : IAdapter
    {
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        public abstract int Count { get; }

        public abstract Java.Lang.Object GetItem(int position);

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);
    }

    public class ArrayAdapter<T> : BaseAdapter
    {
        readonly Context context;
        readonly T[] objects;

        public ArrayAdapter(Context context, int textViewResourceId, T[] objects)
        {
            this.context = context;
            this.objects = objects;
        }

        public override int Count
        {
            get { return objects.Length; }
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return objects[position].ToString();
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// This builds a plain TextView on each call. It ignores convertView and the row layout
        /// passed to the constructor, which Android's ArrayAdapter inflates.
        /// </summary>
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return new TextView { Context = context, Text = objects[position].ToString() };
        }
    }

    public class AdapterView : ViewGroup
    {
        public event EventHandler<ItemClickEventArgs> ItemClick;

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        internal void PerformItemClick(int position, View view, long id)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(view, position, id));
        }

        protected void OnItemSelected(int position, long id)
        {
            // The view argument is null here, where Android passes the view of the selected item.
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(null, position, id));
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(View view, int position, long id)
            {
                View = view;
                Position = position;
                Id = id;
            }

            public View View { get; private set; }
            public int Position { get; private set; }
            public long Id { get; private set; }
        }

        public class ItemSelectedEventArgs : ItemClickEventArgs
        {
            public ItemSelectedEventArgs(View view, int position, long id) : base(view, position, id)
            {
            }
        }
    }

    public class AbsListView : AdapterView
    {
        public int FirstVisiblePosition { get; private set; }

        public event EventHandler<ScrollEventArgs> Scroll;

        internal void ScrollTo(int position)
        {
            FirstVisiblePosition = position;
            Scroll?.Invoke(this, new ScrollEventArgs());
        }

        public class ScrollEventArgs : EventArgs
        {
        }
    }

    /// <summary>A list whose rows, made by its adapter's GetView, are its children.</summary>
    public class ListView : AbsListView
    {
        IListAdapter adapter;

        public IListAdapter Adapter
        {
            get { return adapter; }
            // Rows are built for every position once, when the adapter is set, so later changes to
            // the adapter's data are not shown. Android builds rows only for the visible positions
            // and rebuilds them when the adapter reports a change.
            set
            {
                adapter = value;
                Children.Clear();
                for (int position = 0; position < (value?.Count ?? 0); position++)
                    Add(value.GetView(position, null, this));
            }
        }

        internal void PerformItemClick(int position)
        {
            PerformItemClick(position, Children[position], adapter.GetItemId(position));
        }
    }

    public class Spinner : AdapterView
    {
        ISpinnerAdapter adapter;

        public ISpinnerAdapter Adapter
        {
            get { return adapter; }
            set
            {
                adapter = value;
                // Selecting position 0 here raises no ItemSelected event. On Android, the spinner
                // reports its first selection to the listener after layout.
                SelectedItemPosition = value != null && value.Count > 0 ? 0 : -1;
            }
        }

        public int SelectedItemPosition { get; private set; } = -1;

        public long SelectedItemId
        {
            get { return SelectedItemPosition < 0 ? long.MinValue : adapter.GetItemId(SelectedItemPosition); }
        }

        public Java.Lang.Object SelectedItem
        {
            get { return SelectedItemPosition < 0 ? null : adapter.GetItem(SelectedItemPosition); }
        }

        public void SetSelection(int position)
        {
            if (position == SelectedItemPosition || adapter == null || position < 0 || position >= adapter.Count)
                return;
            SelectedItemPosition = position;
            OnItemSelected(position, SelectedItemId);
        }
    }

    public class Toolbar : ViewGroup
    {
        public IMenu Menu { get; private set; }

        public void InflateMenu(int resId)
        {
            Menu = MenuBuilder.Parse(AppResources.Load("menu", "Menu", resId));
        }

        public event EventHandler<MenuItemClickEventArgs> MenuItemClick;

        internal void PerformMenuItemClick(IMenuItem item)
        {
            MenuItemClick?.Invoke(this, new MenuItemClickEventArgs(item));
        }

        public class MenuItemClickEventArgs : EventArgs
        {
            public MenuItemClickEventArgs(IMenuItem item)
            {
                Item = item;
            }

            public IMenuItem Item { get; private set; }
        }
    }

    public enum ToastLength
    {
        Short = 0,
        Long = 1
    }

    public class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text)
        {
            this.text = text;
        }

        public static Toast MakeText(Context context, int resId, ToastLength duration)
        {
            return new Toast(context.GetString(resId));
        }

        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(text);
        }

        public void Show()
        {
            lock (Host.Toasts)
                Host.Toasts.Add(text);
        }
    }
}
