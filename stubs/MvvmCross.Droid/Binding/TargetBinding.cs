// Stand-in for MvvmCross's target bindings (not served here): custom bindings that set a value on a view, and the
// registry that names them. Layouts are not bound here; whoever shows a view model creates a binding by name and sets it.
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Binding.Bindings.Target;

namespace MvvmCross.Binding.Bindings.Target
{
    public interface IMvxTargetBinding
    {
        void SetValue(object value);
    }
}

namespace MvvmCross.Binding.Bindings.Target.Construction
{
    // RegisterCustomBindingFactory is a member of the registry, so that the app's Setup reaches it without importing this namespace.
    public interface IMvxTargetBindingFactoryRegistry
    {
        void RegisterCustomBindingFactory<TView>(string customName, Func<TView, IMvxTargetBinding> creator) where TView : class;

        /// <summary>A binding from the factory registered last under that name for a type of the target; false when none.</summary>
        bool TryCreateBinding(object target, string targetName, out IMvxTargetBinding binding);
    }

    public class MvxTargetBindingFactoryRegistry : IMvxTargetBindingFactoryRegistry
    {
        readonly List<(Type View, string Name, Func<object, IMvxTargetBinding> Create)> _factories = new List<(Type, string, Func<object, IMvxTargetBinding>)>();

        public void RegisterCustomBindingFactory<TView>(string customName, Func<TView, IMvxTargetBinding> creator) where TView : class
        {
            lock (_factories) _factories.Add((typeof(TView), customName, view => creator((TView)view)));
        }

        public bool TryCreateBinding(object target, string targetName, out IMvxTargetBinding binding)
        {
            lock (_factories)
                binding = _factories.LastOrDefault(f => f.Name == targetName && f.View.IsInstanceOfType(target)).Create?.Invoke(target);
            return binding != null;
        }
    }
}

namespace MvvmCross.Platforms.Android.Binding.Target
{
    public abstract class MvxAndroidTargetBinding<TTarget, TValue> : IMvxTargetBinding where TTarget : class
    {
        protected MvxAndroidTargetBinding(TTarget target)
        {
            Target = target;
        }

        protected TTarget Target { get; }

        public void SetValue(object value) => SetValueImpl(Target, (TValue)value);

        protected abstract void SetValueImpl(TTarget target, TValue value);
    }
}
