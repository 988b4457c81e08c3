// Stand-in for the Android framework's resource loading (Mono.Android's Android.Util namespace holds it here):
// the app's Resources/ folder and Properties/AndroidManifest.xml, shipped beside its assembly, read through the
// app's own Resource class, which meets names and ids.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Android.Util
{
    internal static class AppResources
    {
        internal static readonly XNamespace Android = "http://schemas.android.com/apk/res/android";

        static Assembly app;
        static Type resource;
        static Dictionary<string, XElement> values;

        internal static Assembly App
        {
            get { return app; }
            set
            {
                app = value;
                resource = value.GetTypes().First(t => t.Name == "Resource" && t.GetNestedType("Layout") != null);
                values = Directory.GetFiles(Path.Combine(Folder, "values"), "*.xml")
                    .SelectMany(f => XDocument.Load(f).Root.Elements())
                    .ToDictionary(e => e.Name.LocalName + "/" + (string)e.Attribute("name"));
                Manifest = XDocument.Load(Path.Combine(Path.GetDirectoryName(app.Location), "Properties", "AndroidManifest.xml")).Root;
            }
        }

        static string Folder
        {
            get { return Path.Combine(Path.GetDirectoryName(app.Location), "Resources"); }
        }

        internal static XElement Manifest { get; private set; }

        /// <summary>The name of a resource of the app's Resource class (kind: Id, Layout, String...), null when it has none.</summary>
        internal static string Name(string kind, int id)
        {
            return resource.GetNestedType(kind).GetFields().FirstOrDefault(f => (int)f.GetValue(null) == id)?.Name;
        }

        /// <summary>The id that an android:id attribute names: "@+id/name", "@id/name" or "@android:id/list".</summary>
        internal static int ViewId(string value)
        {
            return value == "@android:id/list" ? Resource.Id.List : Id("Id", value.Substring(value.IndexOf('/') + 1));
        }

        internal static int Id(string kind, string name)
        {
            FieldInfo field = resource.GetNestedType(kind).GetField(name);
            if (field == null)
                throw new KeyNotFoundException("Resource." + kind + "." + name);
            return (int)field.GetValue(null);
        }

        /// <summary>The root element of a resource's XML file, such as Resources/layout/Main.xml.</summary>
        internal static XElement Load(string folder, string kind, int id)
        {
            string file = Path.Combine(Folder, folder, Name(kind, id) + ".xml");
            if (!File.Exists(file))
                throw new KeyNotFoundException(file);
            return XDocument.Load(file).Root;
        }

        internal static string GetString(int id)
        {
            return id == Resource.String.Ok ? "OK" : Value("string", Name("String", id) ?? id.ToString());
        }

        internal static string[] GetStringArray(int id)
        {
            return Element("string-array", Name("Array", id)).Elements("item").Select(i => Unescape(i.Value)).ToArray();
        }

        /// <summary>An attribute's value: "@string/name" is looked up, anything else is the text itself.</summary>
        internal static string Resolve(string value)
        {
            return value != null && value.StartsWith("@string/") ? Value("string", value.Substring(8)) : value;
        }

        static string Value(string kind, string name)
        {
            return Unescape(Element(kind, name).Value);
        }

        static XElement Element(string kind, string name)
        {
            XElement element;
            if (name == null || !values.TryGetValue(kind + "/" + name, out element))
                throw new KeyNotFoundException(kind + "/" + name);
            return element;
        }

        static string Unescape(string text)
        {
            return Regex.Replace(text, @"\\(.)", "$1");
        }
    }
}
