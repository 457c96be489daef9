using System;
using System.Reflection;
using System.Runtime.Remoting;

namespace AlveLin
{
    /// <summary>
    /// Creates or wraps an object and reaches its members by name, so a wrong name shows up only at
    /// run time.
    /// </summary>
    public class ReflectObject
    {
        private const string DEFAULT_ASSEMBLY = "Obrefen.CWW.CWWLib";

        private string assemblyName;
        private object obj;

        /// <param name="partialClassName">The name of the class relative to the Obrefen.CWW.CWWLib namespace</param>
        public ReflectObject(string partialClassName) : this(DEFAULT_ASSEMBLY, String.Format("{0}.{1}", DEFAULT_ASSEMBLY, partialClassName)) { }

        /// <param name="assemblyName">This assembly must be loaded in the AppDomain</param>
        public ReflectObject(string assemblyName, string fullClassName)
        {
            this.assemblyName = assemblyName;
            ObjectHandle oh = Activator.CreateInstance(assemblyName, fullClassName);
            obj = oh.Unwrap(); // should not be null, if it is it would have thrown an exception on CreateInstance
        }

        public ReflectObject(object obj)
        {
            this.obj = obj;
        }

        public object GetPropertyValue(string propertyName)
        {
            Type type = obj.GetType();

            return type.GetProperty(propertyName).GetValue(obj, null);
        }

        public void SetPropertyValue(string propertyName, object propertyValue)
        {
            Type type = obj.GetType();

            type.GetProperty(propertyName).SetValue(obj, propertyValue, null);
        }

        public object InvokeMethod(string methodName, bool checkParameterTypes, params object[] parameters)
        {
            Type type = obj.GetType();
            MethodInfo methodInfo;

            
            // With type checking, every argument must be non-null, because its runtime type is
            // used to choose the overload.
            if (parameters.Length > 0 && checkParameterTypes)
            {
                Type[] types = new Type[parameters.Length];
                for (int i = 0; i < types.Length; i++)
                    types[i] = parameters[i].GetType();

                methodInfo = type.GetMethod(methodName, types);
            }
            else
            {
                // A lookup by name alone throws AmbiguousMatchException when the method has
                // overloads.
                methodInfo = type.GetMethod(methodName);
            }
                
            // If the method is not found, methodInfo is null and Invoke throws
            // NullReferenceException; exceptions thrown by the method itself arrive wrapped in
            // TargetInvocationException.
            return methodInfo.Invoke(obj, parameters);
        }

        // Allows you to get the value of NON-PUBLIC instance fields in the external object
        public object GetPrivateFieldValue(string fieldName)
        {
            Type type = obj.GetType(); 

            FieldInfo fieldInfo = type.GetField(fieldName, BindingFlags.NonPublic | BindingFlags.Instance);

            return fieldInfo.GetValue(obj);
        }

    }
}
