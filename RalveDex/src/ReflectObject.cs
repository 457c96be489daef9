using System;
using System.Reflection;

namespace RalveDex
{
  public class ReflectObject
  {
    private const string DEFAULT_ASSEMBLY = "Obrefen.CWW.CWWLib";

    private string assemblyName;
    private Object obj;

    /// <summary>
    /// "Device" becomes "Obrefen.CWW.CWWLib.Device", loaded from the assembly of the same name.
    /// </summary>
    public ReflectObject(string partialClassName)
      : this(DEFAULT_ASSEMBLY, string.Format("{0}.{1}", DEFAULT_ASSEMBLY, partialClassName))
    {
    }

    public ReflectObject(string assemblyName, string fullClassName)
    {
      this.assemblyName = assemblyName;
      // Throws if the assembly or type cannot be loaded, or if the type has no public
      // parameterless constructor.
      System.Runtime.Remoting.ObjectHandle obhand = Activator.CreateInstance(assemblyName, fullClassName);
      this.obj = obhand.Unwrap();
    }

    public ReflectObject(Object obj)
    {
      this.obj = obj;
    }

    /// <summary>
    /// Retrieve the value of a property from the object
    /// </summary>
    /// <param name="propertyName">Name of the property to be retrieved</param>
    /// <returns>Value of the retrieved property</returns>
    public Object GetPropertyValue(string propertyName)
    {
      // GetProperty returns null for an unknown name, so the next line then throws
      // NullReferenceException.
      PropertyInfo pInfo = this.obj.GetType().GetProperty(propertyName);
      return pInfo.GetValue(this.obj, null);
    }

    /// <summary>
    /// Set the value of a property on the object
    /// </summary>
    /// <param name="propertyName">Name of the property to be set</param>
    /// <param name="propertyValue">Property value to set</param>
    public void SetPropertyValue(string propertyName, Object propertyValue)
    {
      PropertyInfo pinfo = this.obj.GetType().GetProperty(propertyName);
      pinfo.SetValue(this.obj, propertyValue, null);
    }

    /// <summary>
    /// Invoke a method on the object
    /// </summary>
    /// <param name="methodName">Method to invoke</param>
    /// <param name="parameters">optional list of method parameters</param>
    /// <returns>Return value of the method</returns>
    public Object InvokeMethod(string methodName, params Object[] parameters)
    {
      MethodInfo mInfo;
      // Overloads are matched on the runtime types of the arguments, so a null argument throws
      // here, and an argument typed as a subclass may not match a declared base-type parameter.
      if (parameters.Length > 0)
      {
        Type[] mTypes = new Type[parameters.Length];
        for (int i = 0; i < mTypes.Length; i++)
        {
          mTypes[i] = parameters[i].GetType();
        }
        mInfo = this.obj.GetType().GetMethod(methodName, mTypes);
      }
      else
      {
        // With no arguments the lookup is by name only, and it throws AmbiguousMatchException if
        // the method is overloaded.
        mInfo = this.obj.GetType().GetMethod(methodName);
      }
      // A null mInfo from a failed lookup throws NullReferenceException here, and exceptions from
      // the target arrive wrapped in TargetInvocationException.
      return mInfo.Invoke(this.obj, parameters);
    }

    /// <summary>
    /// Get the value of a private member by name
    /// </summary>
    /// <param name="fieldName">Name of field to retrieve</param>
    /// <returns>Value of object's private member</returns>
    public Object GetPrivateFieldValue(string fieldName)
    {
      // Only instance non-public fields are searched; public or static fields return null.
      FieldInfo fieldInfo = this.obj.GetType().GetField(fieldName, BindingFlags.Instance | BindingFlags.NonPublic);
      return fieldInfo.GetValue(this.obj);
    }
  }
}
