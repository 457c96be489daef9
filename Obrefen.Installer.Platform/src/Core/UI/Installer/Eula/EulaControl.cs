using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Obrefen.Installer.Platform.Core.UI.Installer.Base;

namespace Obrefen.Installer.Platform.Core.UI.Installer.Eula
{
    /// <summary>
    /// Licence agreement page: shows the EULA for the UI culture (an RTF resource per culture
    /// id) and allows moving on only once the user accepts it.
    /// </summary>
    public class EulaControl : WizardPageBase
    {
        private Dictionary<int, Tuple<Assembly, string>> eulaResources = new Dictionary<int, Tuple<Assembly, string>>();
        private readonly RichTextBox eulaText;
        private readonly CheckBox acceptCheckBox;

        public EulaControl()
        {
            PageTitle = "SDE_LICENSE_AGREEMENT";
            eulaText = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true };
            acceptCheckBox = new CheckBox { Dock = DockStyle.Bottom, Text = "SDE_ACCEPT_TERMS" };
            Controls.Add(eulaText);
            Controls.Add(acceptCheckBox);
        }

        public void SetEulaResources(Dictionary<int, Tuple<Assembly, string>> eulas)
        {
            eulaResources = eulas;
        }

        public override bool CanMoveForward
        {
            get { return acceptCheckBox.Checked; }
        }

        public override void OnSetActive()
        {
            base.OnSetActive();
            Tuple<Assembly, string> eula;
            int lcid = UICultureInfo == null ? 1033 : UICultureInfo.LCID;
            if (!eulaResources.TryGetValue(lcid, out eula) && !eulaResources.TryGetValue(1033, out eula)) return;
            using (Stream s = eula.Item1.GetManifestResourceStream(eula.Item2))
            {
                if (s != null) eulaText.LoadFile(s, RichTextBoxStreamType.RichText);
            }
        }
    }
}
