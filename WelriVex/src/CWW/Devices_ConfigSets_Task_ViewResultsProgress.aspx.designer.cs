namespace Obrefen.CWW
{
    public partial class Devices_ConfigSets_Task_ViewResultsProgress
    {
        protected global::Obrefen.CWW.Devices_ConfigSets_Task_ViewResultsProgressCtrl ViewResultsProgressCtrl1;
    }
}
