namespace JobLimitsAppDevice
{
    // The completion delegates of JobLimitsDeviceService's asynchronous calls, which the wsdl output
    // above names beside their event-args classes.

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetInterfaceVersionCompletedEventHandler(object sender, GetInterfaceVersionCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetInterfaceVersionClientCompletedEventHandler(object sender, GetInterfaceVersionClientCompletedEventArgs e);

    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void JobApprovalUpdateCompletedEventHandler(object sender, JobApprovalUpdateCompletedEventArgs e);
}
