using System;
using System.ComponentModel;

namespace Obrefen.Installer.Platform.Core.UI
{
    /// <summary>
    /// Makes the component model treat TControl as TInstantiatedBase, both when reflecting on the
    /// type and when creating instances. All other types go to the original provider for TControl.
    /// </summary>
    public class ControlDescriptionProvider<TControl, TInstantiatedBase> : TypeDescriptionProvider
    {
        public ControlDescriptionProvider()
            : base(TypeDescriptor.GetProvider(typeof(TControl)))
        {

        }

        public override Type GetReflectionType(Type objectType, object instance)
        {
            if (objectType == typeof(TControl))
                return typeof(TInstantiatedBase);
            return base.GetReflectionType(objectType, instance);
        }

        public override object CreateInstance(IServiceProvider provider, Type objectType,
                                              Type[] argTypes, object[] args)
        {
            if (objectType == typeof(TControl))
                objectType = typeof(TInstantiatedBase);
            return base.CreateInstance(provider, objectType, argTypes, args);
        }
    }
}
