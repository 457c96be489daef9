using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.Configuration;

namespace Obrefen.Net.Mdt.MdtClient
{
    /// <summary>
    /// This class is the MDT binding factory.
    /// </summary>
    internal static class MdtBindingFactory
    {
        /// <summary>
        /// Creates the supported binding.
        /// </summary>
        /// <param name="endPointName">Name of the end point.</param>
        /// <returns>The Binding to use.</returns>
        public static Binding CreateSupportedBinding(string endPointName)
        {
            ChannelEndpointElement endPointElement = MdtEndPointAddressFactory.GetServiceEndPointElement(endPointName);
            // The binding name from the endpoint element is passed to CustomBinding, so a matching
            // custom binding must be configured.
            if (endPointElement == null)
            {
                throw new ConfigurationErrorsException("EndPoint name not found in configuration file.");
            }

           var binding = new CustomBinding(endPointElement.BindingConfiguration);
           // Mono's CustomBinding(string) leaves the binding empty instead of reading the named
           // configuration, so the elements are then applied from that configuration here.
           if (binding.Elements.Count == 0)
           {
               var serviceModel = ServiceModelSectionGroup.GetSectionGroup(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None));
               if (serviceModel != null && serviceModel.Bindings.CustomBinding.Bindings.ContainsKey(endPointElement.BindingConfiguration))
               {
                   serviceModel.Bindings.CustomBinding.Bindings[endPointElement.BindingConfiguration].ApplyConfiguration(binding);
               }
           }

           return binding;
        }
    }
}
