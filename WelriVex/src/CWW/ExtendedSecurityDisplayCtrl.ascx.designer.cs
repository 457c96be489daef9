namespace Obrefen.CWW
{
    public partial class Devices_DisplayDevice_Properties_Security_ExtendedSecurityDisplayCtrl
    {
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox MainBoundBox;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head MainBoundBoxHead;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel5;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblRETRIEVED;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel6;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblLastSucessfulRetrival;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel11;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel4;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblAUTHENTICATION;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel99;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel98;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblImageOverwriteImmediate;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel97;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblImageOverwriteStandard;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel96;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblImageOverwriteFull;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel95;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _lblDiskoverwriteFrequency;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel94;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _lblImageOverwriteDayOfWeek;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel93;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _lblImageoverwriteDayOfMonth;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel92;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _lblImageOverwriteTime;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel17;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel7;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblHttp;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel9;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _lblHttpPortnumber;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel12;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblSSL;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel10;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _lblsslPortnumber;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _Lblpop33;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel2;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _Lblpop3;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabel19;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel _LblPOP3SERVER;
    }
}
