namespace CaldaNex.Process.DDFF
{
    using System.Xml.Serialization;

    // Written from their callers (Capability, DeviceData, MachineEventEvent): the schema-generated
    // classes were not among the files, and nothing reads or writes their content.
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class License : EntityBase<License> {
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Job : EntityBase<Job> {
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class Log : EntityBase<Log> {
    }

    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class AudibleAlarmType : EntityBase<AudibleAlarmType> {
    }
}
