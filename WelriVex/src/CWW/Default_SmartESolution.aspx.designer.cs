namespace Obrefen.CWW {
    
    
    /// <summary>
    ///SmartESolutions 的设计器类。
    /// </summary>
    public partial class SmartESolutions {
        
        /// <summary>
        /// boxSmartEsolution 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox boxSmartEsolution;
        
        /// <summary>
        /// Boundbox_head4 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head Boundbox_head4;
        
        /// <summary>
        /// boxs 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body boxs;
        
        /// <summary>
        /// ImageTable 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Table ImageTable;
        
        /// <summary>
        /// ImagePanel 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel ImagePanel;
        
        /// <summary>
        /// _DefaultRepo 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox _DefaultRepo;
        
        /// <summary>
        /// Boundbox_body4 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body Boundbox_body4;
        
        /// <summary>
        /// SmartEsolutionTable 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Table SmartEsolutionTable;
        
        /// <summary>
        /// _DdEnrolled 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdEnrolled;
        
        /// <summary>
        /// _DdRemoteSoftwareDownload 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdRemoteSoftwareDownload;
        
        /// <summary>
        /// _DdRemoteNVMWrite 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdRemoteNVMWrite;
        
        /// <summary>
        /// _DdRemoteFeatureActivation 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdRemoteFeatureActivation;
        
        /// <summary>
        /// _DdAutoSendDiagnosticInfo 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdAutoSendDiagnosticInfo;
        
        /// <summary>
        /// BoundBox_Foot1 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot BoundBox_Foot1;
        
        /// <summary>
        /// BoundBox_Foot_Note1 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note1;
        
        /// <summary>
        /// BoundBox_Foot_Note2 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Foot_Note BoundBox_Foot_Note2;
        
        /// <summary>
        /// Panel1 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Panel Panel1;
        
        /// <summary>
        /// BoundBox1 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        
        /// <summary>
        /// BoundBox_Head2 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2;
        
        /// <summary>
        /// BoundBox_Body2 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body2;
        
        /// <summary>
        /// RequiredTable 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Table RequiredTable;
        
        /// <summary>
        /// _DailyTransmitionTime 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DailyTransmitionTime;
        
        /// <summary>
        /// _tblDailyTransmitionTime 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Table _tblDailyTransmitionTime;
        
        /// <summary>
        /// _TxtTransmitionHour 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtTransmitionHour;
        
        /// <summary>
        /// _TxtTransmitionMinute 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtTransmitionMinute;
        
        /// <summary>
        /// _DdAmPm 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段。
        /// 若要进行修改，请将字段声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::Obrefen.CWW.Controls.ConfigSetItemCtrl _DdAmPm;
    }
}
