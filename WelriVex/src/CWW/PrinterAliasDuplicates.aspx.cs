using System;
using Obrefen.CWW.CWWLib;
using Obrefen.DeviceManagement.Business.MobilePrinting;
using Obrefen.Gardetra.WidgetsServerControls;

using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;


namespace Obrefen.CWW
{
    /// <summary>
    /// Lists network addresses whose mobile-printing alias is shared by more than one entry, or
    /// reports that none are shared.
    /// </summary>
    public class PrinterAliasDuplicates : CWWBasePage
    {
        protected MasterPageAdmin MasterPage;
        protected BoundBox BoundBox2;
        protected BoundBox_Head BoundBox_Head2;
        protected BoundBox_Body BoundBox_Body2;
        protected StyledLabel mMessage;
        protected System.Web.UI.WebControls.Table mResultTable;
        protected StyledLabel mLabelIPAddress;
        protected StyledLabel mLabelAlias;
        protected ButtonContainer ButtonContainer1;
        protected StyledButton mBackButton;

        PrintAlias mPrintAlias;

        /// <summary>
        /// The alias comes from the numeric "AliasName" query value cast to PrintAlias; when it is
        /// absent or fails to parse, only the message is shown and the table stays empty.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                if (Request.QueryString["AliasName"] != null)
                {
                    // Non-numeric text throws FormatException and values outside Int32 throw
                    // OverflowException; both land in the handlers below.
                    mPrintAlias = (PrintAlias)Convert.ToInt32(Request.QueryString["AliasName"].ToString());
                    bool foundDuplicate = constructTable(mPrintAlias);
                    paintControls(foundDuplicate);
                }
                else
                {
                    mMessage.Visible = true;
                    // mPrintAlias was never assigned here, so the label shows the enum's default
                    // value.
                    mLabelAlias.Text = getString(mPrintAlias.ToString());
                }
            }
            catch (ArgumentException)
            {
                mMessage.Visible = true;
                mLabelAlias.Text = getString(mPrintAlias.ToString());
            }
            catch (System.Web.HttpException)
            {
                mMessage.Visible = true;
                mLabelAlias.Text = getString(mPrintAlias.ToString());
            }
            catch (System.FormatException)
            {
                mMessage.Visible = true;
                mLabelAlias.Text = getString(mPrintAlias.ToString());
            }

            catch (OverflowException)
            {
                mMessage.Visible = true;
                mLabelAlias.Text = getString(mPrintAlias.ToString());
            }

        }

        /// <summary>
        /// Must run after constructTable, because its result decides whether the table is hidden.
        /// </summary>
        private void paintControls( bool duplicateFound)
        {

            if (duplicateFound)
            {
            mMessage.Text = genErrorText(getString("SDE_DUPLICATES_FOUND"), IconType.CuteInfoIcon);
            }
            else
            {
                mMessage.Text = genErrorText(getString("SDE_NO_DUPLICATES_FOUND"), IconType.CuteOkIcon);
                mResultTable.Visible = false;
            }
       
            mLabelAlias.Text = getString(mPrintAlias.ToString());

        }

        /// <summary>
        /// Duplicates are found only between neighbouring entries, so the list is expected to
        /// arrive grouped by alias. Example: A, B, B, B, C adds rows for the three Bs and returns
        /// true.
        /// </summary>
        private bool constructTable(Obrefen.DeviceManagement.Business.MobilePrinting.PrintAlias printAlias)
        {
            IList<AliasEntry> aliasEntries = MobilePrintAdminManager.GetAliasEntries(printAlias);
            bool duplicateFound = false;
            int lineCount = 0;
            string addrOld = "";
            // Placeholder so the first entry never counts as a repeat of a previous one.
            string aliasOld = "_b_"; // starting string

            foreach (AliasEntry a in aliasEntries)
            {
                if (aliasOld == a.Alias)
                {
                    // Second entry of a run: the first entry was skipped when it was seen, so it
                    // is added now from addrOld and aliasOld together with the current one.
                    if (lineCount == 1)
                    {
                        if (aliasOld != "_b_")
                        {
                            addLineRow(); // add a ruler above the duplicates section (including the first item from the previous section).
                        }

                        addTableRow(addrOld, aliasOld);
                        addTableRow(a.IPAddress, a.Alias);
                        
                    }
                    else // lineCount > 1
                    {
                        addTableRow(a.IPAddress, a.Alias);
                    }

                    lineCount++;
                    duplicateFound = true;
                }
                else
                {
                    // A new alias starts a run of length one; nothing is added unless the next
                    // entry repeats it.
                    lineCount = 1;
                }

                // Remembered so the first entry of a run can still be written once a repeat turns
                // up.
                addrOld = a.IPAddress;
                aliasOld = a.Alias;
            }
            return duplicateFound;
        }

        private void addTableRow(string col1, string col2)
        {

            TableRow tr = new TableRow();

            TableCell tc = new TableCell();
            
            StyledLabel lbl = new StyledLabel();
            lbl.Type = LabelType.BodyDataDefault;
            tc.Controls.Add(lbl);
            ((WidgetWithSkin_Text)lbl).Text = col1;
            tr.Cells.Add(tc);

          
            tc = new TableCell();
            lbl = new StyledLabel();
            lbl.Type = LabelType.BodyDataDefault;
            tc.Controls.Add(lbl);
            ((WidgetWithSkin_Text)lbl).Text = col2;
            tr.Cells.Add(tc);

            mResultTable.Rows.Add(tr);

        }

        /// <summary>
        /// Full-width separator placed above each group of shared aliases.
        /// </summary>
        private void addLineRow()
        {
 
            TableRow tr = new TableRow();
            TableCell tc = new TableCell();
            tc.ColumnSpan = 2;

            System.Web.UI.HtmlControls.HtmlGenericControl horizLine = new HtmlGenericControl("hr");
            horizLine.Style.Add(HtmlTextWriterStyle.Height, "1px");
            tc.Controls.Add(horizLine);

            tr.Cells.Add(tc);

            mResultTable.Rows.Add(tr);


        }
    }
}
