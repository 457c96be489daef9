using System.Xml.Serialization;


/// <remarks/>
[System.Xml.Serialization.XmlRoot(Namespace="", IsNullable=false)]
[System.Xml.Serialization.XmlType(AnonymousType=true)]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class peripheralsInfo
{

    private peripheralsInfoSchemaVersion schemaVersionField;

    private peripheral[] peripheralField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public peripheralsInfoSchemaVersion schemaVersion
    {
        get
        {
            return this.schemaVersionField;
        }
        set
        {
            this.schemaVersionField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("peripheral")]
    public peripheral[] peripheral
    {
        get
        {
            return this.peripheralField;
        }
        set
        {
            this.peripheralField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
public class peripheralsInfoSchemaVersion
{

    private short majorVersionField;

    private short minorVersionField;

    private short revisionField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public short MajorVersion
    {
        get
        {
            return this.majorVersionField;
        }
        set
        {
            this.majorVersionField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public short MinorVersion
    {
        get
        {
            return this.minorVersionField;
        }
        set
        {
            this.minorVersionField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public short Revision
    {
        get
        {
            return this.revisionField;
        }
        set
        {
            this.revisionField = value;
        }
    }
}

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class CTHwInterfaceType
{

    private string interfaceClassField;

    private string interfaceProtocolField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string InterfaceClass
    {
        get
        {
            return this.interfaceClassField;
        }
        set
        {
            this.interfaceClassField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string InterfaceProtocol
    {
        get
        {
            return this.interfaceProtocolField;
        }
        set
        {
            this.interfaceProtocolField = value;
        }
    }
}

/// <remarks/>
[System.Xml.Serialization.XmlRoot(Namespace="", IsNullable=false)]
[System.Xml.Serialization.XmlType(AnonymousType=true)]
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class peripheral
{

    private string peripheralIdField;

    private string peripheralNameField;

    private string hwVendorIdField;

    private string hwProductIdField;

    private string hwManufacturerNameField;

    private string connectionTypeField;

    private string hwTypeField;

    private string cardReaderTypeField;

    private string hwSerialNumberField;

    private string hwFirmwareVersionField;

    private CTHwInterfaceType hwInterfaceTypeField;

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string peripheralId
    {
        get
        {
            return this.peripheralIdField;
        }
        set
        {
            this.peripheralIdField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string peripheralName
    {
        get
        {
            return this.peripheralNameField;
        }
        set
        {
            this.peripheralNameField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string hwVendorId
    {
        get
        {
            return this.hwVendorIdField;
        }
        set
        {
            this.hwVendorIdField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string hwProductId
    {
        get
        {
            return this.hwProductIdField;
        }
        set
        {
            this.hwProductIdField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string hwManufacturerName
    {
        get
        {
            return this.hwManufacturerNameField;
        }
        set
        {
            this.hwManufacturerNameField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string connectionType
    {
        get
        {
            return this.connectionTypeField;
        }
        set
        {
            this.connectionTypeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string hwType
    {
        get
        {
            return this.hwTypeField;
        }
        set
        {
            this.hwTypeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string cardReaderType
    {
        get
        {
            return this.cardReaderTypeField;
        }
        set
        {
            this.cardReaderTypeField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string hwSerialNumber
    {
        get
        {
            return this.hwSerialNumberField;
        }
        set
        {
            this.hwSerialNumberField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public string hwFirmwareVersion
    {
        get
        {
            return this.hwFirmwareVersionField;
        }
        set
        {
            this.hwFirmwareVersionField = value;
        }
    }

    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
    public CTHwInterfaceType hwInterfaceType
    {
        get
        {
            return this.hwInterfaceTypeField;
        }
        set
        {
            this.hwInterfaceTypeField = value;
        }
    }
}
