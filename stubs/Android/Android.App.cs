// Stand-in for Mono.Android's Android.App: activities, the application context, the action bar and dialogs,
// run by the host below on the device's UI thread (stubs/Device).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public string Icon { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
    }

    public enum Result
    {
        Canceled = 0,
        Ok = -1
    }

    public class Application : Context
    {
        internal Application()
        {
        }

        public static Context Context { get; } = new Application();
    }

    public class ActionBar : Java.Lang.Object
    {
        internal bool HomeAsUp { get; private set; }

        /// <summary>
        /// The flag is ignored in this stub; on Android it makes the action bar's home button
        /// clickable.
        /// </summary>
        public void SetHomeButtonEnabled(bool enabled)
        {
        }

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
            HomeAsUp = showHomeAsUp;
        }
    }

    public class Activity : Context
    {
        string title;
        Result resultCode = Result.Canceled;
        Intent resultData;

        internal Activity Caller { get; set; }
        internal int RequestCode { get; set; }
        internal View Content { get; private set; }

        public Intent Intent { get; set; }

        public ActionBar ActionBar { get; } = new ActionBar();

        internal ActivityAttribute Attribute
        {
            get { return GetType().GetCustomAttribute<ActivityAttribute>(); }
        }

        public string Title
        {
            get { return title ?? AppResources.Resolve(Attribute?.Label); }
            set { title = value; }
        }

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        internal void Create()
        {
            OnCreate(null);
        }

        public virtual void SetContentView(int layoutResID)
        {
            Content = LayoutInflater.Build(this, AppResources.Load("layout", "Layout", layoutResID));
            OnContentChanged();
        }

        public virtual void OnContentChanged()
        {
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)Content?.FindViewById(id);
        }

        public void RunOnUiThread(Action action)
        {
            Host.RunOnUiThread(action);
        }

        public void StartActivity(Intent intent)
        {
            Host.StartActivity(intent, this, -1);
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            Host.StartActivity(intent, this, requestCode);
        }

        /// <summary>
        /// This stub only loads both animation resources, so an unknown id still throws, but it
        /// plays no transition; Android animates the change of activity.
        /// </summary>
        public void OverridePendingTransition(int enterAnim, int exitAnim)
        {
            AppResources.Load("anim", "Animation", enterAnim);
            AppResources.Load("anim", "Animation", exitAnim);
        }

        public void SetResult(Result resultCode, Intent data)
        {
            this.resultCode = resultCode;
            resultData = data;
        }

        public virtual void Finish()
        {
            Host.Post(() => Host.Close(this, resultCode, resultData));
        }

        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
        }

        internal void DeliverResult(int requestCode, Result resultCode, Intent data)
        {
            OnActivityResult(requestCode, resultCode, data);
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        public virtual void OnConfigurationChanged(Configuration newConfig)
        {
        }

        /// <summary>
        /// This does nothing in this stub; Android closes a context menu that is open.
        /// </summary>
        public void CloseContextMenu()
        {
        }
    }

    public class ListActivity : Activity
    {
        public ListView ListView
        {
            get { return FindViewById<ListView>(Android.Resource.Id.List); }
        }

        public IListAdapter ListAdapter
        {
            get { return ListView.Adapter; }
            set { ListView.Adapter = value; }
        }

        public override void OnContentChanged()
        {
            base.OnContentChanged();
            ListView list = ListView;
            list.ItemClick += (sender, e) => OnListItemClick(list, e.View, e.Position, e.Id);
        }

        protected virtual void OnListItemClick(ListView l, View v, int position, long id)
        {
        }
    }

    public class Dialog : Java.Lang.Object
    {
        internal Context Owner { get; set; }
        internal string TitleText { get; set; }
        internal string MessageText { get; set; }
        internal bool Cancelable { get; private set; } = true;
        internal SortedDictionary<string, Tuple<string, EventHandler<DialogClickEventArgs>>> Buttons { get; } = new SortedDictionary<string, Tuple<string, EventHandler<DialogClickEventArgs>>>();

        public void SetCancelable(bool flag)
        {
            Cancelable = flag;
        }

        public void Show()
        {
            Host.Dialogs.Add(this);
        }

        public void Dismiss()
        {
            Host.Dialogs.Remove(this);
        }
    }

    public class AlertDialog : Dialog
    {
        public class Builder
        {
            readonly AlertDialog dialog = new AlertDialog();

            public Builder(Context context)
            {
                dialog.Owner = context;
            }

            public Builder SetTitle(int titleId)
            {
                dialog.TitleText = dialog.Owner.GetString(titleId);
                return this;
            }

            public Builder SetMessage(int messageId)
            {
                dialog.MessageText = dialog.Owner.GetString(messageId);
                return this;
            }

            public Builder SetCancelable(bool cancelable)
            {
                dialog.SetCancelable(cancelable);
                return this;
            }

            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler)
            {
                return SetButton("positive", textId, handler);
            }

            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler)
            {
                return SetButton("negative", textId, handler);
            }

            public Builder SetNeutralButton(int textId, EventHandler<DialogClickEventArgs> handler)
            {
                return SetButton("neutral", textId, handler);
            }

            Builder SetButton(string name, int textId, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.Buttons[name] = Tuple.Create(dialog.Owner.GetString(textId), handler);
                return this;
            }

            /// <summary>
            /// This returns the same dialog on every call, so Builder calls made later change a
            /// dialog that was already created. Android's Builder makes a new AlertDialog each
            /// time.
            /// </summary>
            public AlertDialog Create()
            {
                return dialog;
            }
        }
    }

    public enum ProgressDialogStyle
    {
        Spinner = 0
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context)
        {
            Owner = context;
        }

        public bool Indeterminate { get; set; }

        /// <summary>
        /// The style is ignored in this stub.
        /// </summary>
        public void SetProgressStyle(ProgressDialogStyle style)
        {
        }

        public void SetMessage(string message)
        {
            MessageText = message;
        }
    }

    /// <summary>
    /// What Android's system does for the app: the UI thread and its queue, the activities' stack, and what they
    /// show beside their views (dialogs, toasts); the device (stubs/Device) drives it.
    /// </summary>
    internal static class Host
    {
        static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        static Thread uiThread;
        static int pending, working, changes;

        // Set on the UI thread, it flows to every thread and task that the app starts from there: while one of them
        // runs, the app is at work.
        static readonly AsyncLocal<object> appWork = new AsyncLocal<object>(change =>
        {
            if (change.ThreadContextChanged)
            {
                Interlocked.Add(ref working, change.CurrentValue != null ? 1 : -1);
                Interlocked.Increment(ref changes);
            }
        });

        internal static readonly List<Activity> Activities = new List<Activity>();
        internal static readonly List<Dialog> Dialogs = new List<Dialog>();
        internal static readonly List<string> Toasts = new List<string>();
        internal static readonly List<Exception> Crashes = new List<Exception>();

        internal static void Start(Assembly app)
        {
            AppResources.App = app;
            uiThread = new Thread(() =>
            {
                appWork.Value = new object();
                foreach (Action action in queue.GetConsumingEnumerable())
                {
                    try
                    {
                        action();
                    }
                    catch (Exception e)
                    {
                        Crashes.Add(e);
                    }
                    Interlocked.Decrement(ref pending);
                }
            }) { IsBackground = true, Name = "UI" };
            uiThread.Start();
        }

        internal static void Post(Action action)
        {
            Interlocked.Increment(ref pending);
            Interlocked.Increment(ref changes);
            queue.Add(action);
        }

        internal static void RunOnUiThread(Action action)
        {
            if (Thread.CurrentThread == uiThread)
                action();
            else
                Post(action);
        }

        internal static void StartActivity(Intent intent, Activity caller, int requestCode)
        {
            Post(() =>
            {
                var activity = (Activity)Activator.CreateInstance(intent.Component);
                activity.Intent = intent;
                activity.Caller = caller;
                activity.RequestCode = requestCode;
                Activities.Add(activity);
                activity.Create();
            });
        }

        internal static void Close(Activity activity, Result resultCode, Intent data)
        {
            if (!Activities.Remove(activity))
                return;
            Dialogs.RemoveAll(d => d.Owner == activity);
            if (activity.RequestCode >= 0 && Activities.Contains(activity.Caller))
                activity.Caller.DeliverResult(activity.RequestCode, resultCode, data);
        }

        /// <summary>Waits until the UI thread's queue is empty and no thread of the app is at work.</summary>
        internal static bool WaitIdle(TimeSpan timeout)
        {
            var watch = Stopwatch.StartNew();
            int seen = -1;
            while (watch.Elapsed < timeout)
            {
                if (Volatile.Read(ref pending) == 0 && Volatile.Read(ref working) == 0)
                {
                    if (seen == Volatile.Read(ref changes))
                        return true;
                    seen = Volatile.Read(ref changes);
                }
                else
                    seen = -1;
                Thread.Sleep(50);
            }
            return false;
        }
    }
}
