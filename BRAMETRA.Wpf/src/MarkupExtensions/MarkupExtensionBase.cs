/*
 * Base of the part's markup extensions: ProvideValue keeps the target of the current request in
 * TargetProvider and hands on to ProvideValueCore. IsInTemplate tells a request made while a
 * template is being read (its target is not yet a dependency object) and IsInBinding one made
 * from inside a binding.
 */
using System;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;

namespace BRAMETRA.Wpf.MarkupExtensions
{
    public abstract class MarkupExtensionBase : MarkupExtension
    {
        protected IProvideValueTarget TargetProvider { get; private set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            TargetProvider = serviceProvider?.GetService(typeof(IProvideValueTarget)) as IProvideValueTarget;
            return ProvideValueCore();
        }

        protected abstract object ProvideValueCore();

        protected static bool IsInTemplate(IProvideValueTarget targetProvider)
        {
            return targetProvider?.TargetObject != null && targetProvider.TargetObject.GetType().FullName == "System.Windows.SharedDp";
        }

        protected static bool IsInBinding(IProvideValueTarget targetProvider)
        {
            return targetProvider?.TargetObject is BindingBase;
        }
    }
}
