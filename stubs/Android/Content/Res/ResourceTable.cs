// Stands in for the Android SDK's resource table (a plain device): ids come from the app's Resource class (nested Layout, Id, Drawable, String, Color ...),
// found by reflection; files and values come from the app's Resources folder (layout, drawable*, mipmap*, values/*.xml).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Graphics.Drawables;

namespace Android.Content.Res
{
    internal static class ResourceTable
    {
        private static readonly Dictionary<Assembly, Type[]> ResourceClasses = new Dictionary<Assembly, Type[]>();
        private static Dictionary<string, string> _values;

        internal static void Reset()
        {
            lock (ResourceClasses)
                _values = null;
        }

        // The name of the field holding the id in the kind's nested class (the app's Resource class first).
        internal static string Name(string kind, int id) =>
            Fields(kind).FirstOrDefault(f => (int)f.GetValue(null) == id)?.Name
            ?? throw new Resources.NotFoundException($"Resource ID #0x{id:x} ({kind})");

        internal static int Id(string kind, string name) =>
            Fields(kind).Where(f => f.Name == name).Select(f => (int)f.GetValue(null)).FirstOrDefault();

        // "@layout/name", "@+id/name", "@drawable/name" ...: the id, 0 when the Resource class has none.
        internal static int IdOfReference(string reference)
        {
            var slash = reference.IndexOf('/');
            if (!reference.StartsWith("@") || slash < 0)
                return 0;
            var kind = reference.Substring(1, slash - 1).TrimStart('+');
            return Id(char.ToUpperInvariant(kind[0]) + kind.Substring(1), reference.Substring(slash + 1));
        }

        internal static string LayoutFile(int id)
        {
            var name = Name("Layout", id);
            return File("layout", name) ?? throw new Resources.NotFoundException($"layout/{name}");
        }

        internal static Drawable Drawable(int id) => DrawableNamed(Name("Drawable", id));

        internal static Drawable DrawableNamed(string name)
        {
            var file = File("drawable", name) ?? File("mipmap", name) ?? throw new Resources.NotFoundException($"drawable/{name}");
            if (Path.GetExtension(file) == ".xml" && XDocument.Load(file).Root.Name.LocalName == "animation-list")
                return new AnimationDrawable();
            // Every other file gives a plain Drawable, whereas Android inflates a typed drawable,
            // such as a BitmapDrawable for an image or a shape drawable for shape XML.
            return new Drawable();
        }

        internal static int Color(int id)
        {
            var value = Value("color", Name("Color", id));
            while (value.StartsWith("@color/"))
                value = Value("color", value.Substring(7));
            return Graphics.Color.ParseColor(value);
        }

        // A string or color of values/*.xml; "@string/name" references in layouts are read the same way.
        internal static string Value(string type, string name)
        {
            lock (ResourceClasses)
            {
                if (_values == null)
                {
                    _values = new Dictionary<string, string>();
                    var folder = Path.Combine(Device.AppDir, "Resources", "values");
                    if (Directory.Exists(folder))
                        foreach (var file in Directory.GetFiles(folder, "*.xml"))
                            foreach (var e in XDocument.Load(file).Root.Elements().Where(e => e.Attribute("name") != null))
                                _values[e.Name.LocalName + "/" + e.Attribute("name").Value] =
                                    e.Value.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n");
                }
                return _values.TryGetValue(type + "/" + name, out var value) ? value : throw new Resources.NotFoundException($"{type}/{name}");
            }
        }

        private static string File(string folder, string name)
        {
            var root = Path.Combine(Device.AppDir, "Resources");
            if (!Directory.Exists(root))
                return null;
            // The first match in the directory listing wins, in the plain folder or in one with
            // any qualifier suffix, while Android picks the qualifiers that best match the device
            // configuration.
            return Directory.GetDirectories(root)
                .Where(d => Path.GetFileName(d) == folder || Path.GetFileName(d).StartsWith(folder + "-"))
                .SelectMany(Directory.GetFiles)
                .FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), name, StringComparison.OrdinalIgnoreCase));
        }

        private static IEnumerable<FieldInfo> Fields(string kind)
        {
            var assemblies = AppDomain.CurrentDomain.GetAssemblies().Where(a => a != Device.AppAssembly && !a.IsDynamic).Prepend(Device.AppAssembly).Where(a => a != null);
            foreach (var assembly in assemblies)
                foreach (var resource in ClassesOf(assembly))
                {
                    var nested = resource.GetNestedType(kind, BindingFlags.Public | BindingFlags.NonPublic);
                    if (nested != null)
                        foreach (var field in nested.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(int)))
                            yield return field;
                }
        }

        private static Type[] ClassesOf(Assembly assembly)
        {
            lock (ResourceClasses)
            {
                if (!ResourceClasses.TryGetValue(assembly, out var classes))
                {
                    Type[] types;
                    try { types = assembly.GetTypes(); }
                    catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                    ResourceClasses[assembly] = classes = types.Where(t => t.Name == "Resource" && !t.IsNested).ToArray();
                }
                return classes;
            }
        }
    }
}
