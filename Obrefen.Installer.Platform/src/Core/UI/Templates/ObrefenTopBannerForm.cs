using System;
using System.Drawing;
using System.Windows.Forms;
using Obrefen.Installer.Platform.Core.StringResolver;
using Obrefen.Installer.Platform.Core.UI;
using Obrefen.Installer.Platform.Core.UI.Templaes;

namespace Obrefen.Installer.Platform.Core.UI.Templates
{
    public partial class ObrefenTopBannerForm : CoreForm
    {
        #region Constructor
        public ObrefenTopBannerForm()
        {
            InitializeComponent();
            this.Load += new EventHandler(ObrefenTopBannerForm_Load);

        }

        /// <summary>
        /// Regenerated at Load from the colour style at the panel's current size. This replaces the
        /// designer image once scaling has been applied.
        /// </summary>
        void ObrefenTopBannerForm_Load(object sender, EventArgs e)
        {
            //set up the banner graphic
            topBannerPanel.BackgroundImage = UIColorStyleResources.GetTopBannerFromStyle(this.UIColorStyle, new Size(topBannerPanel.Size.Width, topBannerPanel.Size.Height), true);
        }
        #endregion

        /// <summary>
        /// Gets or sets the UIColorMode the form will use. Is a wrapped get for the CoreControl UIColorMode.
        /// </summary>
        public override UIColorStyle UIColorStyle
        {
            get
            {
                return this.GetUIColorStyle();
            }
            set
            {
                // The banner is redrawn immediately with the new style, so this setter needs
                // topBannerPanel to exist already.
                this._UIColorStyle = value;

                //refresh the banner
                this.topBannerPanel.BackgroundImage = UIColorStyleResources.GetTopBannerFromStyle(value, this.topBannerPanel.Size, true);
            }
        }
    }
}
