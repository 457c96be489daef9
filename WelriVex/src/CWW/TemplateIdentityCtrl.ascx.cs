using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obrefen.Gardetra.WidgetsServerControls;

namespace Obrefen.CWW
{
    /// <summary>
    /// Identity section of a scan template (name, owner, comment), with a server check on the name.
    /// </summary>
    public class Devices_ConfigSets_ScanService_ScanTemplate_TemplateIdentityCtrl : CWWConfigSetBaseCtrl
    {
        public BoundBox boxTemplateId;
        protected BoundBox_Head BoundBox_Head11;
        protected BoundBox_Body BoundBox_Body11;
        protected Table TemplateIDTable;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtTemplateName;
        protected StyledLabel _NoteNumber;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtTemplateOwner;
        protected Obrefen.CWW.Controls.ConfigSetItemCtrl _TxtTemplateComment;
        protected BoundBox_Foot BoundBox_Foot1;
        protected BoundBox_Foot_Note BoundBox_Foot_Note;
        protected BoundBox_Foot_Note BoundBox_Foot_Note1;

        private CustomValidator _Customvalidator = new CustomValidator();
        
        /// <summary>
        /// Reading the value adds a summary entry and setting it adds another, so each get or set
        /// is also recorded for the summary.
        /// </summary>
        public string TemplateName
        {
            get 
            {
                AddToSummaryCollection(_TxtTemplateName, false, "", null, "",false);
                return _TxtTemplateName.Value;
            }
            set
            {
                _TxtTemplateName.Value = value;
                AddToSummaryCollection(_TxtTemplateName, true, "", null, "",false);
            }
        }

        public string TemplateOwner
        {
            get
            {
                AddToSummaryCollection(_TxtTemplateOwner, false, "", null, "",false);
                return _TxtTemplateOwner.Value;
            }
            set
            {
                _TxtTemplateOwner.Value =value ;
                AddToSummaryCollection(_TxtTemplateOwner, true, "", null, "",false);
            }
        }

        public string TemplateComment
        {
            get
            {
                AddToSummaryCollection(_TxtTemplateComment, false, "", null, "",false);
                return _TxtTemplateComment.Value;
            }
            set
            {
                _TxtTemplateComment.Value = value;
                AddToSummaryCollection(_TxtTemplateComment, true, "", null, "", false);
            }
        }

        protected override void OnInit(EventArgs e)
        {
            // The validator is created and added before base.OnInit so it is part of the control
            // tree for the whole page lifecycle.
            _Customvalidator.ServerValidate +=new ServerValidateEventHandler(_Customvalidator_ServerValidate);
            this.Controls.Add(_Customvalidator);
            base.OnInit(e);       
            _TxtTemplateName.AddCtrlToLabel(_NoteNumber);
        }

        protected override void OnPreRender(EventArgs e)
        {
            (BoundBox_Foot_Note1 as WidgetWithSkin_Text).Text = "[1] " + getString("SDE_FIELD_MUST_BE");
            base.OnPreRender(e);
        }

        /// <summary>
        /// Applies only while the name field is enabled. A name containing a space marks the field
        /// as invalid; any other value, including an empty one, passes this check.
        /// </summary>
        private void _Customvalidator_ServerValidate(object source, ServerValidateEventArgs args)
        {
            if (_TxtTemplateName.IsEnabled)
            {
                _TxtTemplateName.ShowError = _TxtTemplateName.Value.Contains(" ");
                if (_TxtTemplateName.ShowError)
                {
                    _TxtTemplateName._CustomValidator.Text = getString("SDE_TEMPLATE_NAME_CANNOT1");
                    _TxtTemplateName._CustomValidator.IsValid = false;
                }
            }
        }
    }
}
