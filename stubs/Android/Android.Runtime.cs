// Stand-in for Mono.Android's Android.Runtime, Android.OS, Android.Util and Android.Resource (the framework's
// own resource ids, with Android's values).
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property)]
    public sealed class GeneratedEnumAttribute : Attribute
    {
    }

    public static class ResourceIdManager
    {
        /// <summary>
        /// This does nothing here; in Xamarin.Android it refreshes the resource ids of referenced
        /// libraries.
        /// </summary>
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
    }

    public interface IBinder
    {
    }
}

namespace Android
{
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Home = 16908332;
            public const int List = 16908298;
        }

        public sealed class Layout
        {
            public const int SimpleSpinnerItem = 17367048;
        }

        public sealed class String
        {
            public const int Ok = 17039370;
        }
    }
}
