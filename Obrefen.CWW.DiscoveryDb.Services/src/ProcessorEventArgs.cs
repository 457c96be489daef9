using System;
using Obrefen.CWW.DiscoveryDb.Data;
using Obrefen.CWW.DiscoveryDb.Entities;

namespace Obrefen.CWW.DiscoveryDb.Services
{
    /// <summary>
    /// Processor Event Arguments.
    /// </summary>
    public class ProcessorEventArgs : EventArgs
    {
        private ProcessorBase processor;
        /// <summary>
        /// The processor is stored as given and is not checked for null.
        /// </summary>
        public ProcessorEventArgs(ProcessorBase processor)
        {
            this.processor = processor;
        }

        public ProcessorBase Processor
        {
            get
            {
                return processor;
            }
            // Handlers can replace the processor, and later readers of these arguments see the new
            // value.
            set
            {
                processor = value;
            }
        }
    }
}
