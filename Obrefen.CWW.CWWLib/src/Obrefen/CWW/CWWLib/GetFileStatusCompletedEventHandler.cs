namespace Obrefen.CWW.CWWLib
{
    /// <summary/>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    public delegate void GetFileStatusCompletedEventHandler(object sender, GetFileStatusCompletedEventArgs e);
}
