namespace CaldaNex.Process.DDFF {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.34283")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        Application,
        
        AudibleAlarm,
        
        BubbleMenuCommand,
        
        Cancel,
        
        Eject,
        
        JobCompleted,
        
        JobSetup,
        
        JobSource,
        
        JobSubmitted,
        
        OnlineOffLine,
        
        Paper,
        
        PowerOff,
        
        PrintLine,
        
        PrinterStateChange,
        
        Reset,
        
        Restart,
        
        ScreenCapture,
        
        Start,
        
        Startup,
        
        StatusMessageAdded,
        
        StatusMessageChanged,
        
        StatusMessageRemoved,
        
        Stop,
        
        Time,
        
        UserLogin,
    }
}
