using System;
using System.Collections.Generic;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Xml;

namespace Obrefen.DeviceManagement.Services.Interfaces
{
    /// <summary>
    /// Names the body element ("namespace:localName") whose messages an operation takes, for
    /// contracts whose requests carry no usable SOAP action.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class DispatchBodyElementAttribute : Attribute, IOperationBehavior
    {
        public DispatchBodyElementAttribute(string qualifiedName)
        {
            int split = qualifiedName.LastIndexOf(':');
            QName = new XmlQualifiedName(qualifiedName.Substring(split + 1), split < 0 ? string.Empty : qualifiedName.Substring(0, split));
        }

        public XmlQualifiedName QName { get; private set; }

        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters) { }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation) { }

        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation) { }

        public void Validate(OperationDescription operationDescription) { }
    }

    /// <summary>
    /// Dispatches the contract's requests by the qualified name of their first body element, as the
    /// operations' DispatchBodyElement attributes map them; a message no operation names goes to
    /// the operation whose action is "*".
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
    public sealed class DispatchByBodyElementBehaviorAttribute : Attribute, IContractBehavior
    {
        public void AddBindingParameters(ContractDescription contractDescription, ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }

        public void ApplyClientBehavior(ContractDescription contractDescription, ServiceEndpoint endpoint, ClientRuntime clientRuntime) { }

        public void ApplyDispatchBehavior(ContractDescription contractDescription, ServiceEndpoint endpoint, DispatchRuntime dispatchRuntime)
        {
            Dictionary<XmlQualifiedName, string> operations = new Dictionary<XmlQualifiedName, string>();
            foreach (OperationDescription operation in contractDescription.Operations)
            {
                DispatchBodyElementAttribute bodyElement = operation.Behaviors.Find<DispatchBodyElementAttribute>();
                if (bodyElement != null)
                {
                    operations[bodyElement.QName] = operation.Name;
                }
            }
            dispatchRuntime.OperationSelector = new DispatchByBodyElementOperationSelector(operations, dispatchRuntime.UnhandledDispatchOperation.Name);
        }

        public void Validate(ContractDescription contractDescription, ServiceEndpoint endpoint) { }
    }

    internal sealed class DispatchByBodyElementOperationSelector : IDispatchOperationSelector
    {
        private readonly Dictionary<XmlQualifiedName, string> operations;
        private readonly string defaultOperation;

        public DispatchByBodyElementOperationSelector(Dictionary<XmlQualifiedName, string> operations, string defaultOperation)
        {
            this.operations = operations;
            this.defaultOperation = defaultOperation;
        }

        public string SelectOperation(ref Message message)
        {
            // The body can be read once, so the message is copied and the copy handed on.
            MessageBuffer buffer = message.CreateBufferedCopy(int.MaxValue);
            message = buffer.CreateMessage();
            using (Message probe = buffer.CreateMessage())
            {
                if (!probe.IsEmpty)
                {
                    XmlDictionaryReader body = probe.GetReaderAtBodyContents();
                    string operation;
                    if (operations.TryGetValue(new XmlQualifiedName(body.LocalName, body.NamespaceURI), out operation))
                    {
                        return operation;
                    }
                }
            }
            return defaultOperation;
        }
    }
}
