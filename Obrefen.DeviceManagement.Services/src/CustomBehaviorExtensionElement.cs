using System;
using System.ServiceModel.Configuration;

namespace Obrefen.DeviceManagement.Services
{
  /// <summary>
  /// Lets service configuration attach MessageInterceptor as a behavior extension.
  /// </summary>
  public class CustomBehaviorExtensionElement : BehaviorExtensionElement
  {
    protected override object CreateBehavior()
    {
      return new MessageInterceptor();
    }

    /// <summary>
    /// Must name the same type CreateBehavior returns.
    /// </summary>
    public override Type BehaviorType
    {
      get
      {
        return typeof(MessageInterceptor);
      }
    }
  }

}
