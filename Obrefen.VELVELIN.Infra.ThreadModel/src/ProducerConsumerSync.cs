using System.Net.Sockets;

namespace Obrefen.VELVELIN.Infra.ThreadModel
{
    /// <summary>
    /// Wires a producer's new-data signal to a consumer so each signal drains everything produced
    /// so far.
    /// </summary>
    public class ProducerConsumerSync<T>
    {
        private ProducerBase<T> _producer = null;
        private IConsumer<T> _consumer = null;

        private ProducerConsumerSync()
        {

        }

        public ProducerConsumerSync(ProducerBase<T> producer, IConsumer<T> consumer)
        {
            _producer = producer;
            // Overwrites any listener already set on the producer.
            _producer.SignalNewData = SignalNewProducerData;
            _consumer = consumer;
        }

        public void StartProducer()
        {
            _producer.StartProducing();
        }

        protected virtual void SignalNewProducerData()
        {
            // Runs on the producer's thread inside its store lock.
            _consumer.ConsumeData(_producer.GetLatestProduced());
        }
    }
}
