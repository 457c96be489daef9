using System;
using System.Data.SqlClient;
using System.Runtime.Serialization;
using Obrefen.DeviceManagement.Data.Devices;
using Obrefen.DeviceManagement.Entities.Finishing;
using Obrefen.DeviceManagement.Entities.MailServers;


namespace Obrefen.DeviceManagement.Entities.Devices
{
    #region DeviceClasses

    /// <summary>
    /// Summary description for Device.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Device : IDevice
    {
        /// <summary>
        /// Fallback driver model names used when GPDModelName is set empty.
        /// </summary>
        const string DEFAULT_GPD_MODEL_NAME = "xdrv-upd-family_e_mono";
        const string DEFAULT_GPD_MODEL_NAME_COLOR = "xdrv-upd-family_e";

        private bool _IsValid;
        /// <summary>
        /// Starts as the mono name until a value is set.
        /// </summary>
        private string _GPDModelName = DEFAULT_GPD_MODEL_NAME;
        private bool _StapleCapable;
        private bool _HolePunchCapable;
        /// <summary>
        /// Serialized as IPAddress, separate from the v4 and v6 fields.
        /// </summary>
        [DataMember(Name = "IPAddress")]
        public string p_ipAddress { get; set; }

        /// <summary>
        /// Gets or sets the IP v4 address of the device.
        /// </summary>
        /// <value>The IP v4 address of the device.</value>
        [DataMember(Name = "IPv4Address")]
        public string IPv4Address { get; set; }

        /// <summary>
        /// Gets or sets the IP v6 address of the device.
        /// </summary>
        /// <value>The IP v6 address of the device.</value>
        [DataMember(Name = "IPv6Address")]
        public string IPv6Address { get; set; }

        [DataMember]
        public bool IsNew { get; set; }

        [DataMember(Name = "PrinterID")]
        public int p_printerid { get; set; }
        [DataMember(Name = "Model")]
        public string p_model { get; set; }
        [DataMember(Name = "DeviceName")]
        public string p_printerName { get; set; }
        [DataMember(Name = "IsMobilePrintEnabled")]
        public bool IsMobilePrint { get; set; }
        [DataMember(Name = "Alias")]
        public string Alias { get; set; }
        [DataMember(Name = "DocumentConversionEngineID")]
        public Guid DocumentConversionEngineID { get; set; }
        [DataMember(Name = "EmbedFonts")]
        public bool EmbedFonts { get; set; }
        [DataMember(Name = "StatusID")]
        public Int64 p_statusID { get; set; }
        [DataMember(Name = "ConsoleLanguage")]
        public string ConsoleLanguage { get; set; }
        /// <summary>
        /// Raw 0/1 flags are not serialized; the boolean views below are sent instead.
        /// </summary>
        [IgnoreDataMember]
        public int p_colorCapable { get; set; }
        [IgnoreDataMember]
        public int p_duplexCapable { get; set; }
        /// <summary>
        /// Bit field read through FinishingOptionFlags by StapleCapable and HolePunchCapable.
        /// </summary>
        [IgnoreDataMember]
        public int p_finishingCap { get; set; }
        [IgnoreDataMember]
        public int DocuworksCapableBit { get; set; }
        [DataMember(Name = "LongEdgeBindingDuplexCapable")]
        public bool LongEdgeBindingDuplexCapable { get; set; }
        [DataMember(Name = "ShortEdgeBindingDuplexCapable")]
        public bool ShortEdgeBindingDuplexCapable { get; set; }

        [DataMember(Name = "ManufacturerName")]
        public string ManufacturerName { get; set; }
        [DataMember(Name = "p_location")]
        public string p_location { get; set; }
        [DataMember(Name = "PrinterStatus")]
        public string PrinterStatus { get; set; }
        [DataMember(Name = "AccountEnabled")]
        public int p_accountEnabled { get; set; }

        /// <summary>
        /// Always recomputed from IsNew when read, so a stored value does not persist across reads.
        /// </summary>
        [DataMember]
        public bool IsValid
        {
            get
            {
                _IsValid = (!this.IsNew);
                return _IsValid;
            }
            set
            {
                this._IsValid = value;
            }
        }

        /// <summary>
        /// True only when p_colorCapable is exactly 1; the setter ignores input so deserialization
        /// does not change it.
        /// </summary>
        [DataMember(Name = "ColorCapable")]
        public bool ColorCapable
        {
            get
            {
                return (p_colorCapable == 1) ? true : false;
            }

            set
            {
            }
        }

        /// <summary>
        /// True only when p_duplexCapable is exactly 1; the setter ignores input.
        /// </summary>
        [DataMember(Name = "DuplexCapable")]
        public bool DuplexCapable
        {
            get
            {
                return (p_duplexCapable == 1) ? true : false;
            }

            set
            {
            }
        }

        [DataMember(Name = "DocuworksCapable")]
        public bool DocuworksCapable
        {
            // True only for a bit value of exactly 1.
            get { return (DocuworksCapableBit == 1); }
            set { }
        }

        [DataMember(Name = "StapleCapable")]
        public bool StapleCapable
        {
            get
            {
                // Recomputed from p_finishingCap on every read, so a set value is replaced on the
                // next read.
                var finFlags = (FinishingOptionFlags)p_finishingCap;
                _StapleCapable = ((finFlags & FinishingOptionFlags.Stitcher) != 0);
                return _StapleCapable;
            }

            set { this._StapleCapable = value; }
        }

        [DataMember(Name = "HolePunchCapable")]
        public bool HolePunchCapable
        {
            get
            {
                // Same as StapleCapable but tests the Puncher flag.
                var finFlags = (FinishingOptionFlags)p_finishingCap;
                _HolePunchCapable = ((finFlags & FinishingOptionFlags.Puncher) != 0);
                return _HolePunchCapable;
            }

            set { this._HolePunchCapable = value; }
        }

        [DataMember(Name = "GPDModelName")]
        public string GPDModelName
        {
            get { return _GPDModelName; }
            // An empty or null value picks the color or mono default from ColorCapable, so
            // p_colorCapable must be set first.
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    if (ColorCapable)
                    {
                        _GPDModelName = DEFAULT_GPD_MODEL_NAME_COLOR;
                    }
                    else
                    {
                        _GPDModelName = DEFAULT_GPD_MODEL_NAME;
                    }
                }
                else
                {
                    _GPDModelName = value;
                }
            }
        }
        [DataMember(Name = "DeviceID")]
        public Guid DeviceID { get; set; }
        [DataMember(Name = "p_serialNumber")]
        public string p_serialNumber { get; set; }
        [DataMember(Name = "MacAddress")] 
        public string p_macAddress { get; set; }
        [DataMember(Name = "SysObjectID")]
        public string p_sysObjectID { get; set; }
    }

    #endregion
}
