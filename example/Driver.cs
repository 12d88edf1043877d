// The device's part of a run of the app on the Android stand-in (stubs/Android), and no more: it installs and launches the app,
// tells what the screen shows and does what a user does there, through the device API and reflection on the view models only (and
// the sync engine's events and its dialog's state, to wait for a sync's end).
// Layouts are not bound on the stand-in, so it also does the binding's part: each MvxFrameControl gets the view model of its
// screen as DataContext, and Bind sets a list view's ItemsSource (or a frame's DataContext) to a view-model property.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Loader;
using System.Text.Json;
using System.Threading;
using System.Windows.Input;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using LANTATRA.Mobile.Core.ViewModels;
using LANTATRA.Mobile.Droid;
using Milerix.Harmonie;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Droid.Support.V4;
using MvvmCross.Droid.Support.V7.RecyclerView;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.UI;

namespace LANTATRA.Example
{
    public class Driver
    {
        public const string DefaultServer = "http://127.0.0.1:5080/";

        int _toastsSeen, _errorsSeen, _otherAppsSeen;
        SyncHelper _engine;
        volatile bool _syncing;

        /// <summary>A list on the screen: an item source of the view model (its path) or a list view the app fills itself ("#id").</summary>
        public sealed class ItemList
        {
            public string Name { get; internal set; }
            public IReadOnlyList<object> Items { get; internal set; }
            internal object Owner { get; set; }
            internal object Source { get; set; }
            internal RecyclerView View { get; set; }
        }

        /// <summary>Installs the app (data folder dataDir, by default a folder of this program's own), points its sync configuration
        /// at serverUrl (by default the stand-in server on loopback), launches it and waits until it is idle.</summary>
        public void Start(string dataDir = null, string serverUrl = null)
        {
            foreach (var (field, target, value) in FreshStatics.Value)
                field.SetValue(target, value);
            Mvx.IoCProvider = new MvxIoCProvider();
            Device.Install(typeof(SplashScreen).Assembly, dataDir ?? Path.Combine(AppContext.BaseDirectory, "device"));
            PointAt(serverUrl ?? DefaultServer);
            Device.Launch();
            WaitIdle();
        }

        // A launch starts a new process, where the app's static state (its singletons, paths, flags, caches) is as its type initializers
        // make it, even when one host runs the app many times. Those values are read once from a throwaway copy of the app's own
        // assemblies (the ones built here, less the device, whose state Install resets): simple values and nulls are set back, and
        // an object of the app's that an initializer builds gets its simple fields back as built; other objects (locks, patterns) stay.
        static readonly Lazy<List<(FieldInfo Field, object Target, object Value)>> FreshStatics = new Lazy<List<(FieldInfo, object, object)>>(() =>
        {
            using JsonDocument deps = JsonDocument.Parse(File.ReadAllText(((string)AppContext.GetData("APP_CONTEXT_DEPS_FILES")).Split(';')[0]));
            var built = deps.RootElement.GetProperty("libraries").EnumerateObject().Where(l => l.Value.GetProperty("type").GetString() == "project")
                .Select(l => l.Name.Split('/')[0]).Where(n => n != typeof(Device).Assembly.GetName().Name).ToHashSet();
            var app = new Dictionary<string, Assembly>();
            for (var next = new Queue<Assembly>(new[] { typeof(SplashScreen).Assembly }); next.TryDequeue(out Assembly assembly);)
                if (built.Contains(assembly.GetName().Name) && app.TryAdd(assembly.GetName().Name, assembly))
                    foreach (AssemblyName name in assembly.GetReferencedAssemblies())
                        next.Enqueue(Assembly.Load(name));
            const BindingFlags statics = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            const BindingFlags members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            static bool Simple(object value) => value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum;
            static object Same(object value, Type type) => value != null && value.GetType().IsEnum
                ? Enum.ToObject(type, System.Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()))) : value;
            var copy = new Copy(app.ToDictionary(a => a.Key, a => a.Value.Location));
            var fresh = new List<(FieldInfo, object, object)>();
            foreach (Assembly assembly in app.Values)
                foreach (Type type in copy.LoadFromAssemblyName(assembly.GetName()).GetTypes().Where(t => !t.ContainsGenericParameters))
                {
                    try { RuntimeHelpers.RunClassConstructor(type.TypeHandle); }
                    catch (TypeInitializationException) { continue; }
                    foreach (FieldInfo field in type.GetFields(statics).Where(f => !f.IsLiteral))
                    {
                        object value = field.GetValue(null);
                        FieldInfo real = assembly.GetType(type.FullName).GetField(field.Name, statics);
                        if (!field.IsInitOnly && Simple(value))
                            fresh.Add((real, null, Same(value, real.FieldType)));
                        else if (value != null && app.ContainsKey(value.GetType().Assembly.GetName().Name) && real.GetValue(null) is object live)
                            foreach (FieldInfo member in value.GetType().GetFields(members).Where(m => Simple(m.GetValue(value))))
                            {
                                FieldInfo target = live.GetType().GetField(member.Name, members);
                                fresh.Add((target, live, Same(member.GetValue(value), target.FieldType)));
                            }
                    }
                }
            copy.Unload();
            return fresh;
        });

        sealed class Copy : AssemblyLoadContext
        {
            readonly Dictionary<string, string> _paths;
            public Copy(Dictionary<string, string> paths) : base(true) { _paths = paths; }
            protected override Assembly Load(AssemblyName name) => _paths.TryGetValue(name.Name, out string path) ? LoadFromAssemblyPath(path) : null;
        }

        // The app reads its sync server from the Harmonie configuration in its files dir (HRTCONFIG.xml*); a new device has none yet
        // and gets the one shipped in the Assets with its protocols, as the app's first start deploys them.
        static void PointAt(string serverUrl)
        {
            string[] configs = Directory.GetFiles(Device.FilesDir, "HRTCONFIG.xml*");
            if (configs.Length == 0)
            {
                string assets = Path.Combine(Device.AppDir, "Assets");
                configs = new[] { Path.Combine(Device.FilesDir, "HRTCONFIG.xml") };
                File.Copy(Path.Combine(assets, "HRTCONFIG.xml"), configs[0]);
                foreach (XElement protocol in XDocument.Load(configs[0]).Descendants("CurrentProtocol"))
                    File.Copy(Path.Combine(assets, protocol.Value), Path.Combine(Device.FilesDir, protocol.Value), true);
            }
            foreach (string file in configs)
            {
                XDocument config = XDocument.Load(file);
                foreach (XElement url in config.Descendants("ServerURL"))
                    url.Value = serverUrl;
                config.Save(file);
            }
        }

        public Activity Activity => Device.CurrentActivity;

        /// <summary>The dialog fragment shown over the activity, if any: its view model is then the one acted on.</summary>
        public MvxDialogFragment Fragment => Device.Dialogs.Select(FragmentOf).LastOrDefault(f => f != null);

        public object ViewModel => (object)Fragment?.ViewModel ?? (Activity as MvxFragmentActivity)?.ViewModel;

        // The device keeps a fragment's dialog as an internal FragmentDialog holding its fragment.
        static MvxDialogFragment FragmentOf(Dialog dialog)
            => dialog.GetType().GetProperty("Fragment", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(dialog) as MvxDialogFragment;

        /// <summary>Waits until the app is idle (or waits for an answer) and no sync runs, then binds the frames that appeared; false on timeout.</summary>
        public bool WaitIdle(int timeoutMs = 30000)
        {
            bool bound = false;
            long end = Environment.TickCount64 + timeoutMs;
            while (!(Idle = Device.WaitIdle((int)Math.Max(1, end - Environment.TickCount64)) && !Syncing) && Environment.TickCount64 < end)
                Thread.Sleep(10);
            Device.Run(() =>
            {
                foreach (var (root, viewModel) in Roots().Where(r => r.ViewModel != null))
                    while (Descendants(root).OfType<MvxFrameControl>().FirstOrDefault(f => f.DataContext == null) is MvxFrameControl frame)
                    {
                        frame.DataContext = viewModel;
                        bound = true;
                    }
            });
            if (bound)
                Idle = Device.WaitIdle(timeoutMs);
            return Idle;
        }

        /// <summary>Whether the last wait ended with the app idle (false: it timed out, the app still busy).</summary>
        public bool Idle { get; private set; }

        // A sync of the app's sync engine under way (a sync dialog's, or one in the background a screen waits for), from its start to its end,
        // and a sync dialog on the screen until it closes or shows its error (its retry button). The engine is made anew at each start of the
        // app: watched from the first wait that finds it.
        bool Syncing
        {
            get
            {
                if (SyncHelper.Instance is SyncHelper engine && engine != _engine)
                {
                    (_engine, _syncing) = (engine, false);
                    engine.Events.SyncEvent += (s, e) => _syncing = ((SyncEventArgs)e).Code switch { SyncOperation.Start => true, SyncOperation.Finish => false, _ => _syncing };
                }
                return _syncing || Fragment?.ViewModel is HarmonieSyncDialogViewModel dialog && dialog.BtnSyncVisibility != MvxVisibility.Visible;
            }
        }

        IEnumerable<(View Root, object ViewModel)> Roots()
        {
            if (Activity?.Window.DecorView is View content)
                yield return (content, (Activity as MvxFragmentActivity)?.ViewModel);
            foreach (Dialog dialog in Device.Dialogs)
                if (FragmentOf(dialog) is MvxDialogFragment fragment && dialog.Window.DecorView is View view)
                    yield return (view, fragment.ViewModel);
        }

        static IEnumerable<View> Descendants(View view)
        {
            yield return view;
            if (view is ViewGroup group)
                for (int i = 0; i < group.ChildCount; i++)
                    foreach (View child in Descendants(group.GetChildAt(i)))
                        yield return child;
        }

        // The name of a view id in the app's Resource.Id class.
        static readonly Lazy<ILookup<int, string>> IdNames = new Lazy<ILookup<int, string>>(() => typeof(SplashScreen).Assembly.GetTypes()
            .Where(t => t.Name == "Id" && t.DeclaringType?.Name == "Resource").SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static))
            .Where(f => f.FieldType == typeof(int)).ToLookup(f => (int)f.GetValue(null), f => f.Name));

        static string IdName(int id) => IdNames.Value[id].FirstOrDefault() ?? id.ToString();

        // The readable members of the view model and of the view models it holds, by path: (path, owner, value).
        static IEnumerable<(string Path, object Owner, object Value)> Members(object viewModel, string prefix = "", HashSet<object> seen = null)
        {
            seen ??= new HashSet<object>(ReferenceEqualityComparer.Instance);
            if (viewModel == null || !seen.Add(viewModel))
                yield break;
            foreach (PropertyInfo property in Properties(viewModel).Where(p => p.CanRead).DistinctBy(p => p.Name))
            {
                object value = Read(property, viewModel);
                yield return (prefix + property.Name, viewModel, value);
                if (value is INotifyPropertyChanged && !(value is IEnumerable))
                    foreach (var member in Members(value, prefix + property.Name + ".", seen))
                        yield return member;
            }
        }

        // A getter that fails reads as "!" and its exception's type.
        static object Read(PropertyInfo property, object owner)
        {
            try { return property.GetValue(owner); }
            catch (TargetInvocationException e) { return "!" + e.InnerException?.GetType().Name; }
        }

        // Its properties, the most derived first (GetProperty fails when a property hides another of the same name).
        static IEnumerable<PropertyInfo> Properties(object owner) => owner?.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0) ?? Enumerable.Empty<PropertyInfo>();

        public IReadOnlyList<ItemList> Lists()
        {
            var lists = new List<ItemList>();
            Device.Run(() =>
            {
                lists.AddRange(Members(ViewModel).Where(m => m.Value is IEnumerable && !(m.Value is string))
                    .Select(m => new ItemList { Name = m.Path, Owner = m.Owner, Source = m.Value, Items = ((IEnumerable)m.Value).Cast<object>().ToArray() }));
                foreach (RecyclerView view in Roots().SelectMany(r => Descendants(r.Root)).OfType<RecyclerView>().Where(v => v.GetAdapter() != null))
                {
                    ItemList shown = lists.FirstOrDefault(l => view is MvxRecyclerView m && m.ItemsSource != null && ReferenceEquals(l.Source, m.ItemsSource));
                    if (shown != null)
                        shown.View = view;
                    else
                        lists.Add(new ItemList
                        {
                            Name = "#" + IdName(view.Id), View = view,
                            Items = Enumerable.Range(0, view.GetAdapter().ItemCount).Select(i => (object)view.FindViewHolderForAdapterPosition(i)).ToArray()
                        });
                }
            });
            return lists;
        }

        ItemList List(string name)
        {
            IReadOnlyList<ItemList> lists = Lists();
            return (name == null ? lists.FirstOrDefault(l => l.Items.Count > 0) : lists.FirstOrDefault(l => l.Name == name || l.Name == "#" + name || l.View != null && IdName(l.View.Id) == name))
                ?? throw new InvalidOperationException("No list " + name);
        }

        public string Describe()
        {
            var text = new List<string> { "activity: " + Activity?.GetType() };
            if (Fragment != null)
                text.Add("dialog fragment: " + Fragment.GetType());
            object viewModel = ViewModel;
            text.Add("view model: " + viewModel?.GetType());
            Device.Run(() =>
            {
                var members = Members(viewModel).ToArray();
                text.AddRange(members.Where(m => !(m.Value is ICommand) && !(m.Value is IEnumerable && !(m.Value is string)) && !(m.Value is INotifyPropertyChanged))
                    .Select(m => $"  {m.Path} = {m.Value}"));
                text.Add("commands: " + string.Join(", ", members.Where(m => m.Value is ICommand)
                    .Select(m => m.Path + (CanRun((ICommand)m.Value) ? "" : " (disabled)"))));
            });
            foreach (ItemList list in Lists())
            {
                text.Add($"list {list.Name}{(list.View == null || list.Name[0] == '#' ? "" : " (#" + IdName(list.View.Id) + ")")}:");
                text.AddRange(list.Items.Select((item, i) => $"  {i}: {Text(item)}"));
            }
            foreach (Dialog dialog in Device.Dialogs.Where(d => FragmentOf(d) == null))
            {
                var buttons = new[] { DialogButtonType.Positive, DialogButtonType.Negative, DialogButtonType.Neutral }.Select(b => (dialog as AlertDialog)?.GetButton((int)b)).Where(b => b != null).Select(b => $"[{b.Text}]");
                bool field = dialog.Window.DecorView != null && Descendants(dialog.Window.DecorView).OfType<EditText>().Any();
                text.Add($"dialog: {dialog.Title} {(dialog as AlertDialog)?.Message} {string.Join(" ", buttons)}{(field ? " (text)" : "")}");
            }
            text.AddRange(Device.Toasts.Skip(_toastsSeen).Select(t => "toast: " + t));
            text.AddRange(Device.Errors.Skip(_errorsSeen).Select(e => $"error: {e.GetType().Name}: {e.Message}"));
            text.AddRange(Device.Notifications.Where(n => !n.Flags.HasFlag(NotificationFlags.GroupSummary))
                .Select(n => $"notification: {n.Extras.GetString(Notification.ExtraTitle)}: {n.Extras.GetString(Notification.ExtraText)}"));
            text.AddRange(Device.OtherApps.Skip(_otherAppsSeen).Select(i => $"other app: {i.Action} {i.Data}"));
            _toastsSeen = Device.Toasts.Count;
            _errorsSeen = Device.Errors.Count;
            _otherAppsSeen = Device.OtherApps.Count;
            return string.Join(Environment.NewLine, text);
        }

        // An item: its own text, else its simple properties; a list view's row: its item, else the texts it shows.
        static string Text(object item)
        {
            if (item is MvxRecyclerViewHolder holder)
                return Text(holder.DataContext);
            if (item is RecyclerView.ViewHolder row)
                return string.Join(" | ", Descendants(row.ItemView).OfType<TextView>().Select(t => t.Text).Where(t => !string.IsNullOrEmpty(t)));
            if (item == null || item.GetType().GetMethod("ToString", Type.EmptyTypes).DeclaringType != typeof(object))
                return item?.ToString();
            return string.Join(", ", Properties(item).Where(p => p.PropertyType.IsPrimitive || p.PropertyType.IsEnum || p.PropertyType == typeof(string))
                .Select(p => (p.Name, Value: Read(p, item))).Where(p => p.Value != null).Take(6).Select(p => $"{p.Name}={p.Value}"));
        }

        static bool CanRun(ICommand command)
        {
            try { return command.CanExecute(null); }
            catch (Exception) { return true; }
        }

        // On the UI thread: the object holding the property at the end of the path, and that property.
        (object Owner, PropertyInfo Property) Resolve(string path)
        {
            object owner = ViewModel;
            string[] names = path.Split('.');
            foreach (string name in names.SkipLast(1))
                owner = Properties(owner).FirstOrDefault(p => p.Name == name)?.GetValue(owner);
            return (owner, Properties(owner).FirstOrDefault(p => p.Name == names.Last()) ?? throw new InvalidOperationException($"No property {path} on {ViewModel?.GetType().Name}"));
        }

        static object Convert(string text, Type type)
            => text == null || type.IsInstanceOfType(text) ? text : TypeDescriptor.GetConverter(type).ConvertFromInvariantString(text);

        /// <summary>Sets a property of the view model (a path such as ScanModeVM.Name), converting the text to its type.</summary>
        public void Set(string path, string text)
        {
            Device.Run(() =>
            {
                var (owner, property) = Resolve(path);
                property.SetValue(owner, Convert(text, property.PropertyType));
            });
            WaitIdle();
        }

        /// <summary>Runs a command of the view model (a path), with the argument converted to the command's parameter type.</summary>
        public void Run(string path, string argument = null)
        {
            Device.Run(() =>
            {
                var (owner, property) = Resolve(path);
                var command = (ICommand)property.GetValue(owner);
                Execute(command, Convert(argument, ParameterType(command)));
            });
            WaitIdle();
        }

        static Type ParameterType(ICommand command)
        {
            for (Type type = command.GetType(); type != null; type = type.BaseType)
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(MvxCommandBase<>))
                    return type.GetGenericArguments()[0];
            return typeof(object);
        }

        static void Execute(ICommand command, object parameter)
        {
            if (!command.CanExecute(parameter))
                throw new InvalidOperationException("The command cannot run now");
            command.Execute(parameter);
        }

        /// <summary>Taps item index of a list (by name, else the first that has items): a row of a list view the app fills is clicked;
        /// an item of the view model is handed to the command of the view model that takes that kind of item (the list's item click), else its own command.</summary>
        public void Pick(int index, string list = null)
        {
            ItemList items = List(list);
            object item = items.Items[index];
            Device.Run(() =>
            {
                if (item is RecyclerView.ViewHolder row && row.ItemView.PerformClick())
                    return;
                item = (item as MvxRecyclerViewHolder)?.DataContext ?? item;
                // a list of the screen's view model bound to its SelectedItem (a choice in a list): the tap selects the item
                if (items.Owner == ViewModel && Properties(ViewModel).FirstOrDefault(p => p.Name == "SelectedItem" && p.CanWrite) is PropertyInfo selected
                    && selected.PropertyType.IsInstanceOfType(item))
                {
                    selected.SetValue(ViewModel, item);
                    return;
                }
                var command = Members(items.Owner).Concat(Members(ViewModel)).Select(m => m.Value).OfType<ICommand>()
                    .FirstOrDefault(c => ParameterType(c) != typeof(object) && ParameterType(c).IsInstanceOfType(item))
                    ?? Properties(item).Select(p => Read(p, item)).OfType<ICommand>().SingleOrDefault()   // else the item's own click command
                    ?? throw new InvalidOperationException("No command takes a " + item.GetType().Name);
                Execute(command, item);
            });
            WaitIdle();
        }

        /// <summary>Swipes item index of a list shown in a list view left or right; false when the list does not allow it.</summary>
        public bool Swipe(int index, bool left, string list = null)
        {
            RecyclerView view = List(list).View ?? throw new InvalidOperationException("The list is not shown in a list view (see Bind)");
            bool done = Device.Swipe(view, index, left ? ItemTouchHelper.Left : ItemTouchHelper.Right);
            WaitIdle();
            return done;
        }

        /// <summary>Binds the views with that id: a list view's ItemsSource, or a frame's DataContext, to a view-model property (a path).</summary>
        public void Bind(string viewId, string path)
        {
            Device.Run(() =>
            {
                var (owner, property) = Resolve(path);
                object value = property.GetValue(owner);
                foreach (View view in Roots().SelectMany(r => Descendants(r.Root)).Where(v => IdName(v.Id) == viewId).ToArray())
                    if (view is MvxRecyclerView list)
                        list.ItemsSource = (IEnumerable)value;
                    else if (view is MvxFrameControl frame)
                        frame.DataContext = value;
            });
            WaitIdle();
        }

        /// <summary>A barcode read by the hardware scanner: the DataWedge broadcast the app listens to.</summary>
        public void Scan(string code)
        {
            Device.SendBroadcast(new Intent("fr.milerix.lantatra.scan").AddCategory("android.intent.category.DEFAULT")
                .PutExtra("com.motorolasolutions.emdk.datawedge.data_string", code));
            WaitIdle();
        }

        /// <summary>Answers the top dialog: ok/yes (positive button) or cancel/no (negative), typing text first if given.</summary>
        public void Answer(string button, string text = null)
        {
            var dialog = Device.Dialogs.OfType<AlertDialog>().LastOrDefault() ?? throw new InvalidOperationException("No dialog");
            Device.Answer(dialog, button switch
            {
                "ok" or "yes" => DialogButtonType.Positive,
                "cancel" or "no" => DialogButtonType.Negative,
                _ => throw new ArgumentException("ok, yes, cancel or no: " + button)
            }, text);
            WaitIdle();
        }

        public void Back()
        {
            Device.PressBack();
            WaitIdle();
        }

        /// <summary>The picture the device's camera takes: the bytes of the file, or none without one.</summary>
        public void Photo(string file) => Device.CameraPicture = file == null ? null : File.ReadAllBytes(file);

        public void Gps(double latitude, double longitude, float speed = 0)
        {
            Device.PushLocation(latitude, longitude, speed);
            WaitIdle();
        }
    }
}
