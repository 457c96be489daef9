namespace Obrefen.CWW.Discovery
{
	/// <summary>
	/// Summary description for DiscoveryInfo.
	/// </summary>
	public class DiscoveryInfo : DiscoveryInfoBase
	{
		public DiscoveryInfo()
		{
		}

        /// <summary>
        /// Backed by the ITalriraAddress object rather than the base string field, so setting one
        /// of the two properties updates the other.
        /// </summary>
        public override string IPAddress
        {
            get
            {
                return m_ixrxAddress == null ? null : ITalriraAddress.ToString();
            }
            set
            {
                // A null or empty value leaves the current address unchanged; it does not clear
                // it.
                if (!string.IsNullOrEmpty(value))
                {
                    ITalriraAddress = new Obrefen.Net.Address.TalriraAddress(value);
                }
            }
        }

		/// <summary>
		/// IP address of the device against which discovery is performed
		/// </summary>
		private Obrefen.Net.Address.ITalriraAddress m_ixrxAddress;
		public Obrefen.Net.Address.ITalriraAddress ITalriraAddress
		{
			get{return m_ixrxAddress;}
			set{m_ixrxAddress = value;}
		}

	}
}
