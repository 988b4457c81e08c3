// Stand-in for Mono.Android's Android.Content, Android.Content.PM and Android.Content.Res: contexts, intents,
// shared preferences (kept while the device runs), the package's manifest and resources.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";

        internal Context()
        {
        }

        public Context ApplicationContext
        {
            get { return Application.Context; }
        }

        public PackageManager PackageManager
        {
            get { return new PackageManager(); }
        }

        public string PackageName
        {
            get { return (string)AppResources.Manifest.Attribute("package"); }
        }

        public Resources Resources
        {
            get { return new Resources(); }
        }

        public string GetString(int resId)
        {
            return AppResources.GetString(resId);
        }

        /// <summary>
        /// Only these two names give a service here, and any other name gives null. Android returns
        /// the matching system service for every name it knows.
        /// </summary>
        public Java.Lang.Object GetSystemService(string name)
        {
            if (name == "layout_inflater")
                return new LayoutInflater(this);
            return name == InputMethodService ? new InputMethodManager() : null;
        }

        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return new SharedPreferences(name);
        }
    }

    public enum FileCreationMode
    {
        Private = 0
    }

    public class Intent : Java.Lang.Object
    {
        internal readonly Type Component;
        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent()
        {
        }

        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public Intent PutExtra(string name, int value)
        {
            extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name)
        {
            object value;
            return extras.TryGetValue(name, out value) ? value as string : null;
        }

        public int GetIntExtra(string name, int defaultValue)
        {
            object value;
            return extras.TryGetValue(name, out value) && value is int ? (int)value : defaultValue;
        }
    }

    public class DialogClickEventArgs : EventArgs
    {
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);

        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);

        ISharedPreferencesEditor Clear();

        bool Commit();

        void Apply();
    }

    /// <summary>The preferences of one name, kept in memory while the device runs.</summary>
    internal class SharedPreferences : ISharedPreferences, ISharedPreferencesEditor
    {
        internal static readonly SortedDictionary<string, SortedDictionary<string, string>> Stores = new SortedDictionary<string, SortedDictionary<string, string>>();

        readonly string name;
        readonly Dictionary<string, string> edits = new Dictionary<string, string>();
        bool clear;

        internal SharedPreferences(string name)
        {
            this.name = name;
        }

        SortedDictionary<string, string> Store
        {
            get
            {
                SortedDictionary<string, string> store;
                if (!Stores.TryGetValue(name, out store))
                    Stores[name] = store = new SortedDictionary<string, string>();
                return store;
            }
        }

        public string GetString(string key, string defValue)
        {
            lock (Stores)
            {
                string value;
                return Store.TryGetValue(key, out value) ? value : defValue;
            }
        }

        public ISharedPreferencesEditor Edit()
        {
            return new SharedPreferences(name);
        }

        /// <summary>
        /// A null value is stored here and read back as null. On Android, putting null removes the
        /// key, so GetString then gives the default.
        /// </summary>
        public ISharedPreferencesEditor PutString(string key, string value)
        {
            edits[key] = value;
            return this;
        }

        public ISharedPreferencesEditor Clear()
        {
            clear = true;
            return this;
        }

        /// <summary>
        /// The edits and the clear flag stay set after Commit, so committing the same editor again
        /// replays them; Android's editor empties its pending changes once they are committed.
        /// Commit always returns true here, where Android reports a failed write as false.
        /// </summary>
        public bool Commit()
        {
            lock (Stores)
            {
                if (clear)
                    Store.Clear();
                foreach (var edit in edits)
                    Store[edit.Key] = edit.Value;
            }
            return true;
        }

        public void Apply()
        {
            Commit();
        }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Locale = 4,
        Orientation = 128,
        ScreenSize = 1024
    }

    public enum PackageInfoFlags
    {
    }

    public class PackageManager : Java.Lang.Object
    {
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            return new PackageInfo { VersionName = (string)AppResources.Manifest.Attribute(AppResources.Android + "versionName") };
        }
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName { get; set; }
    }
}

namespace Android.Content.Res
{
    public enum Orientation
    {
        Portrait = 1,
        Landscape = 2
    }

    public class Configuration : Java.Lang.Object
    {
        public Orientation Orientation { get; set; }
    }

    public class Resources : Java.Lang.Object
    {
        public string[] GetStringArray(int id)
        {
            return AppResources.GetStringArray(id);
        }
    }
}
