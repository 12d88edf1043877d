// Stands in for the Android SDK's Android.Views.LayoutInflater (a plain device, nothing drawn): reads the app's layout file named like the
// Resource.Layout field holding the id and builds one view of the named class per element, children added to their parent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Util;

namespace Android.Views
{
    public class LayoutInflater : Java.Lang.Object
    {
        private static readonly Dictionary<string, Type> ViewTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

        private LayoutInflater(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            var view = Build(XDocument.Load(ResourceTable.LayoutFile(resource)).Root);
            if (root == null || !attachToRoot)
                return view;
            root.AddView(view);
            return root;
        }

        private View Build(XElement element)
        {
            var name = element.Name.LocalName;
            if (name == "include")
            {
                var layout = (string)element.Attribute("layout") ?? throw new InflateException("<include> without a layout");
                // Only the included layout is built here; Android also gives the included root the
                // android:id and layout_* attributes written on the <include> element.
                return Inflate(ResourceTable.IdOfReference(layout), null, false);
            }
            var type = ViewType(name) ?? throw new InflateException($"Error inflating class {name}");
            var attrs = new XmlAttributeSet(element);
            // A view class without a (Context, IAttributeSet) constructor falls back to (Context)
            // here, where Android requires the two-argument constructor and throws
            // InflateException.
            var view = (View)(type.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) }) is ConstructorInfo withAttrs
                ? withAttrs.Invoke(new object[] { Context, attrs })
                : Activator.CreateInstance(type, Context));
            foreach (var child in element.Elements())
            {
                if (!(view is ViewGroup group))
                    throw new InflateException($"{name} cannot hold child views");
                group.AddView(Build(child));
            }
            return view;
        }

        // A short name is an Android.Widget or Android.Views class; a full name (any case) is looked up in the app and the assemblies it references.
        private static Type ViewType(string name)
        {
            lock (ViewTypes)
            {
                if (ViewTypes.Count == 0)
                {
                    var seen = new HashSet<string>();
                    var pending = new Stack<Assembly>(new[] { typeof(View).Assembly, App.Device.AppAssembly });
                    while (pending.Count > 0)
                    {
                        var assembly = pending.Pop();
                        if (!seen.Add(assembly.FullName))
                            continue;
                        foreach (var type in Types(assembly).Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract))
                            ViewTypes[type.FullName] = type;
                        foreach (var reference in assembly.GetReferencedAssemblies().Where(r => !r.Name.StartsWith("System") && !r.Name.StartsWith("Microsoft")))
                        {
                            try { pending.Push(Assembly.Load(reference)); }
                            catch (System.IO.FileNotFoundException) { }
                        }
                    }
                }
                // Names match in any case here, while Android's class lookup is case-sensitive.
                // Android also tries more packages for short names, such as android.webkit.
                var candidates = name.Contains('.') ? new[] { name } : new[] { "Android.Widget." + name, "Android.Views." + name };
                return candidates.Select(c => ViewTypes.TryGetValue(c, out var t) ? t : null).FirstOrDefault(t => t != null);
            }
        }

        private static IEnumerable<Type> Types(Assembly assembly)
        {
            try { return assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }

        internal static void Reset()
        {
            lock (ViewTypes)
                ViewTypes.Clear();
        }
    }
}
