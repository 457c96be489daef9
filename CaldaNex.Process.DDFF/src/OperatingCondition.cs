namespace CaldaNex.Process.DDFF
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class OperatingCondition : EntityBase<OperatingCondition>
    {
        private uint ambientRelativeHumidityField;

        private bool ambientRelativeHumidityFieldSpecified;

        private sbyte ambientTemperatureField;

        private bool ambientTemperatureFieldSpecified;

        private System.DateTime ambientConditionsTimestampField;

        private bool ambientConditionsTimestampFieldSpecified;

        private uint zoneACountField;

        private bool zoneACountFieldSpecified;

        private uint zoneCCountField;

        private bool zoneCCountFieldSpecified;

        private uint zoneFXCCountField;

        private bool zoneFXCCountFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public uint AmbientRelativeHumidity
        {
            get { return this.ambientRelativeHumidityField; }

            set { this.ambientRelativeHumidityField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AmbientRelativeHumiditySpecified
        {
            get { return this.ambientRelativeHumidityFieldSpecified; }

            set { this.ambientRelativeHumidityFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public sbyte AmbientTemperature
        {
            get { return this.ambientTemperatureField; }

            set { this.ambientTemperatureField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AmbientTemperatureSpecified
        {
            get { return this.ambientTemperatureFieldSpecified; }

            set { this.ambientTemperatureFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime AmbientConditionsTimestamp
        {
            get { return this.ambientConditionsTimestampField; }

            set { this.ambientConditionsTimestampField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool AmbientConditionsTimestampSpecified
        {
            get { return this.ambientConditionsTimestampFieldSpecified; }

            set { this.ambientConditionsTimestampFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public uint ZoneACount
        {
            get { return this.zoneACountField; }

            set { this.zoneACountField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZoneACountSpecified
        {
            get { return this.zoneACountFieldSpecified; }

            set { this.zoneACountFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public uint ZoneCCount
        {
            get { return this.zoneCCountField; }

            set { this.zoneCCountField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZoneCCountSpecified
        {
            get { return this.zoneCCountFieldSpecified; }

            set { this.zoneCCountFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("ZoneFX-CCount", Order=5)]
        public uint ZoneFXCCount
        {
            get { return this.zoneFXCCountField; }

            set { this.zoneFXCCountField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ZoneFXCCountSpecified
        {
            get { return this.zoneFXCCountFieldSpecified; }

            set { this.zoneFXCCountFieldSpecified = value; }
        }
    }
}
