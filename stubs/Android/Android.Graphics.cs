// Stand-in for Mono.Android's Android.Graphics, Android.Text, Android.Text.Style and Android.Preferences.
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Android.Content;
using Java.Lang;

namespace Android.Graphics
{
    public struct Color
    {
        readonly int argb;

        public Color(int r, int g, int b) : this(r, g, b, 255)
        {
        }

        public Color(int r, int g, int b, int a)
        {
            argb = a << 24 | r << 16 | g << 8 | b;
        }

        public override string ToString()
        {
            return "#" + argb.ToString("X8");
        }
    }

    public class ColorFilter : Object
    {
        readonly Color color;

        internal ColorFilter(Color color)
        {
            this.color = color;
        }

        public override string ToString()
        {
            return color.ToString();
        }
    }
}

namespace Android.Text
{
    public interface ISpanned : ICharSequence
    {
    }

    public enum SpanTypes
    {
        ExclusiveExclusive = 33
    }

    public static class Html
    {
        /// <summary>The text of an HTML fragment, its tags left out.</summary>
        public static ISpanned FromHtml(string source)
        {
            return new SpannableStringBuilder().Append(WebUtility.HtmlDecode(Regex.Replace(source, "<[^>]*>", "")));
        }
    }

    public class SpannableStringBuilder : Object, ISpanned
    {
        readonly StringBuilder text = new StringBuilder();

        public SpannableStringBuilder Append(string text)
        {
            this.text.Append(text);
            return this;
        }

        public int Length()
        {
            return text.Length;
        }

        public void SetSpan(Object what, int start, int end, SpanTypes flags)
        {
        }

        public override string ToString()
        {
            return text.ToString();
        }
    }
}

namespace Android.Text.Style
{
    public class ForegroundColorSpan : Object
    {
        public ForegroundColorSpan(Android.Graphics.Color color)
        {
        }
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
        {
            return context.GetSharedPreferences(context.PackageName + "_preferences", FileCreationMode.Private);
        }
    }
}
