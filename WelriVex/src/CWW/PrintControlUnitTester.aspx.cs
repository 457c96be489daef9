using System;
using Obrefen.CWW.CWWLib;
using System.Collections.Specialized;
using System.Collections;
using System.IO;

namespace Obrefen.CWW
{
    public class PrintControlUnitTester : CWWBasePage
    {
        #region PrintControlUnitTester

        #region Page Controls
        protected MasterPageAdmin MasterPage;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox BoundBox1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head1;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body BoundBox_Body1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabelNumTestsRun;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabelNumTestsPassed;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel StyledLabelNumTestsFailed;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox FailedTestBox;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Head BoundBox_Head2;
        protected Obrefen.Gardetra.WidgetsServerControls.BoundBox_Body FailedTestBoxBody;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledLabel LabelFailedTests;
        protected Obrefen.Gardetra.WidgetsServerControls.ButtonContainer ButtonContainer1;
        protected Obrefen.Gardetra.WidgetsServerControls.StyledButton btnStart;

        /// <summary>
        /// Names of the tests that failed
        /// </summary>
        private StringCollection m_FailedTestNames;
        #endregion

        #region Control Delegates
        /// <summary>
        /// Every test takes no arguments and returns true only when all of its checks pass. A check
        /// that goes wrong returns false at once, so the rest of that test is skipped.
        /// </summary>
        private delegate bool PrintControlUnitTest();

        /// <summary>
        /// Our array of unit tests
        /// </summary>
        private PrintControlUnitTest[] m_UnitTests =
        {
            new PrintControlUnitTest(TestPrintControlRuleData),
            new PrintControlUnitTest(TestPrintControlRuleGeneralData),
            new PrintControlUnitTest(TestPrintControlRuleGeneralDataErrors),
            new PrintControlUnitTest(TestPrintControlRuleSidesData),
            new PrintControlUnitTest(TestPrintControlRuleSidesCharacteristic),
            new PrintControlUnitTest(TestPrintControlRuleColorData),
            new PrintControlUnitTest(TestPrintControlRuleColorCharacteristic),
            new PrintControlUnitTest(TestPrintControlRuleColorCharacteristicErrors),
            new PrintControlUnitTest(TestPrintControlRuleImpressionsData),
            new PrintControlUnitTest(TestPrintControlRuleImpressionsCharacteristic),
            new PrintControlUnitTest(TestPrintControlRuleImpressionsCharacteristicErrors),
            new PrintControlUnitTest(TestPrintControlRuleChargebackPriceData),
            new PrintControlUnitTest(TestPrintControlRuleChargebackPriceCharacteristic),
            new PrintControlUnitTest(TestPrintControlRuleChargebackPriceCharacteristicErrors),
            new PrintControlUnitTest(TestPrintControlRuleMultipleCharacteristics),
            new PrintControlUnitTest(TestPrintControlRuleChargebackPriceSavingsData),
            new PrintControlUnitTest(TestPrintControlRuleChargebackPriceSavingsCharacteristic),
            new PrintControlUnitTest(TestPrintControlRuleChargebackPriceSavingsCharacteristicErrors),
            new PrintControlUnitTest(TestPrintPolicyPlanData),
            new PrintControlUnitTest(TestPrintPolicyPlanAddRemoveRules),
            new PrintControlUnitTest(TestPrintControlRuleIsCurrentlyAssigned),
            new PrintControlUnitTest(TestPrintControlRuleGetAssignedPrintPolicyPlans),
            new PrintControlUnitTest(TestPrintControlRuleCopy),
            new PrintControlUnitTest(TestPrintPolicyPlanCopy),
            new PrintControlUnitTest(TestEnableDisablePrintControlRuleSubmissionTimeCharacteristic),
            new PrintControlUnitTest(TestPrintControlRuleSubmissionTimeEntries),
            new PrintControlUnitTest(TestPrintControlRuleSubmissionTimeEntryDataIsOverlapping),
            new PrintControlUnitTest(TestPrinterLocation),
            new PrintControlUnitTest(TestPrinterLocationSetFieldsFromLocationString),
            new PrintControlUnitTest(TestCustomerGroupData),
            new PrintControlUnitTest(TestAddRemoveCustomerGroups),
            new PrintControlUnitTest(TestEnableDisablePrintControlRuleCustomerGroupCharacteristic),
            new PrintControlUnitTest(TestPrintControlRuleAssignCustomerGroups),
            new PrintControlUnitTest(ATestThatAlwaysFails)
        };
        #endregion

        #region Page Events

        /// <summary>
        /// Update control appearance
        /// </summary>
        /// <param name="sender">The object that generated this event.</param>
        /// <param name="e">Arguements of the event.</param>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The page object is created again for every request, so the list starts empty on each
            // click. The counts shown cover only the run started by that click.
            m_FailedTestNames = new StringCollection();
        }

        /// <summary>
        /// Run all of the tests.
        /// </summary>
        /// <param name="sender">The object that generated this event.</param>
        /// <param name="e">Arguements of the event.</param>
        protected void btnStart_Click(object sender, System.EventArgs e)
        {
            // run the tests
            for (int lIndex = 0; lIndex < m_UnitTests.Length; lIndex++)
            {
                // Tests run on the request thread. An exception a test does not catch leaves this
                // handler, so the remaining tests do not run and the labels are not updated.
                if (m_UnitTests[lIndex]() == false)
                {
                    // MethodInfo.ToString gives the return type and the signature, for example
                    // "Boolean TestPrinterLocation()". That text is what the page lists.
                    m_FailedTestNames.Add(m_UnitTests[lIndex].Method.ToString());
                }
            }

            // set the labels
            StyledLabelNumTestsPassed.Text = Convert.ToString(m_UnitTests.Length - m_FailedTestNames.Count);
            StyledLabelNumTestsFailed.Text = m_FailedTestNames.Count.ToString();
            StyledLabelNumTestsRun.Text = m_UnitTests.Length.ToString();

            // list of failed tests
            if (m_FailedTestNames.Count > 0)
            {
                // The failed-test box is made visible only when something failed. Otherwise it
                // keeps the visibility set in the markup.
                FailedTestBox.Visible = true;
                System.Text.StringBuilder lSB = new System.Text.StringBuilder();
                for (int lIndex = 0; lIndex < m_FailedTestNames.Count; lIndex++)
                {
                    lSB.AppendLine(m_FailedTestNames[lIndex]);
                    // The label text is rendered as HTML, where the newline from AppendLine does
                    // not break the line. The explicit "<br>" puts each name on its own line.
                    lSB.AppendLine("<br>");
                }
                LabelFailedTests.Text = lSB.ToString();
            }
        }
        #endregion

        #region PrintControlRuleData Unit Tests

        /// <summary>
        /// Tests basic data get/set-ers
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintControlRuleData()
        {
            PrintControlRuleData lData = new PrintControlRuleData();

            // A new rule's data must default to Deny, All, enabled, and empty name and
            // description. The later persistence tests compare against these defaults.
            if (lData.BehaviorType != PrintControlRuleData.PrintControlRuleBehaviorType.Deny) { return false; }
            if (lData.MatchCriteriaType != PrintControlRuleData.PrintControlRuleMatchCriteriaType.All) { return false; }
            if (lData.Enabled != true) { return false; }
            if (lData.Name != "") { return false; }
            if (lData.Description != "") { return false; }

            lData.BehaviorType = PrintControlRuleData.PrintControlRuleBehaviorType.Warn;
            if (lData.BehaviorType != PrintControlRuleData.PrintControlRuleBehaviorType.Warn) { return false; }

            lData.MatchCriteriaType = PrintControlRuleData.PrintControlRuleMatchCriteriaType.Any;
            if (lData.MatchCriteriaType != PrintControlRuleData.PrintControlRuleMatchCriteriaType.Any) { return false; }


            lData.Enabled = false;
            if (lData.Enabled != false) { return false; }

            lData.Name = "Test Name";
            if (lData.Name != "Test Name") { return false; }

            lData.Description = "Test Description";
            if (lData.Description != "Test Description") { return false; }

            try
            {
                // Deny - 1 makes an enum value below the defined range. The setter must throw
                // InvalidOperationException. Reaching the return means the setter accepted the
                // value, and the test fails.
                lData.BehaviorType = PrintControlRuleData.PrintControlRuleBehaviorType.Deny - 1;
                return false;
            }
            catch (InvalidOperationException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }

            try
            {
                // Charge + 1 is just above the top of the behaviour range. Together with the Deny
                // - 1 case, both ends of the range are checked.
                lData.BehaviorType = PrintControlRuleData.PrintControlRuleBehaviorType.Charge + 1;
                return false;
            }
            catch (InvalidOperationException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }

            try
            {
                // The same bounds check for the match criteria, with All at the bottom and Any at
                // the top.
                lData.MatchCriteriaType = PrintControlRuleData.PrintControlRuleMatchCriteriaType.All - 1;
                return false;
            }
            catch (InvalidOperationException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }

            try
            {
                lData.MatchCriteriaType = PrintControlRuleData.PrintControlRuleMatchCriteriaType.Any + 1;
                return false;
            }
            catch (InvalidOperationException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }

            return true;
        }
        #endregion

        #region PrintControlRuleGeneralData Unit Tests

        /// <summary>
        /// Tests basic get/set-ers
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintControlRuleGeneralData()
        {
            // The managers are shared singletons that work on stored records. Anything added here
            // persists until it is deleted, which is why every test of this kind deletes its
            // records in a finally block.
            PrintControlRuleManager lRuleManager = PrintControlRuleManager.getInstance();
            PrintControlRuleData lData;
            string lRuleName = "Test Rule";

            try
            {
                // This removes a rule left behind by an earlier run that was cut short. Without
                // it, Add would fail because the name already exists.
                if (lRuleManager.Exists(lRuleName) == true)
                {
                    lRuleManager.Delete(lRuleName);
                }

                lData = new PrintControlRuleData();
                lData.Name = lRuleName;
                lRuleManager.Add(lData);

                // force the rule object to refresh its data
                PrintControlRule lRule = lRuleManager.Get(lRuleName);
                // The rule is dropped and fetched again, so the checks read what was stored rather
                // than what this object holds in memory.
                lRule = null;
                lData = null;
                lRule = lRuleManager.Get(lRuleName);

                if (lRule == null)                                                              { return false; }

                lData = lRule.GetData();
                if (lData.Name != lRuleName)                                                    { return false; }
                // A rule added with untouched data must come back with the enum defaults and
                // enabled. Stored defaults must match the in-memory defaults.
                if (lData.BehaviorType != default(PrintControlRuleData.PrintControlRuleBehaviorType)){ return false; }
                if (lData.MatchCriteriaType != default(PrintControlRuleData.PrintControlRuleMatchCriteriaType)){ return false; }
                if (lData.Enabled != true)                                                      { return false; }

                // A new rule has no impressions, chargeback price or sides criteria. Each getter
                // returns null when its criterion is absent.
                if (lRule.GetImpressionsData() != null)                                         { return false; }
                if (lRule.GetChargebackPriceData() != null)                                     { return false; }
                if (lRule.GetSidesData() != null)                                               { return false; }

                string lDescription = "Test Description";
                // The name variable is reassigned before SetData renames the rule. The lookup
                // below and the delete in finally then use the new name.
                lRuleName = "New Rule Name";

                lData.Name = lRuleName;
                lData.Description = lDescription;
                lData.BehaviorType = PrintControlRuleData.PrintControlRuleBehaviorType.Warn;
                lData.MatchCriteriaType = PrintControlRuleData.PrintControlRuleMatchCriteriaType.Any;
                lData.Enabled = false;
                lRule.SetData(lData);

                // force the rule object to refresh its data
                lRule = null;
                lData = null;
                lRule = lRuleManager.Get(lRuleName);

                if (lRule == null)                                                              { return false; }
                lData = lRule.GetData();
                if (lData == null)                                                              { return false; }

                if (lData.Name != lRuleName)                                                    { return false; }
                if (lData.Description != lDescription)                                          { return false; }
                if (lData.BehaviorType != PrintControlRuleData.PrintControlRuleBehaviorType.Warn) { return false; }
                if (lData.MatchCriteriaType != PrintControlRuleData.PrintControlRuleMatchCriteriaType.Any) { return false; }
                if (lData.Enabled != false)                                                     { return false; }
            }
            catch (System.InvalidCastException) 
            {
                return false;
            }
            catch (ObjectDisposedException) 
            {
                return false;
            }
            catch (FormatException) 
            {
                return false;
            }
            catch (OverflowException) 
            {
                return false;
            }
            catch (IOException) 
            {
                return false;
            }
            catch (InvalidOperationException) 
            {
                return false;
            }
            catch (System.Data.SqlClient.SqlException) 
            {
                return false;
            }
            finally
            {
                // This runs on every return path, including the early false returns, so the test
                // rule never outlives the test.
                lRuleManager.Delete(lRuleName);
            }

            return true;
        }
        #endregion

        #region PrintControlRuleGeneralData Unit Test Errors

        /// <summary>
        /// Tests basic get/set-ers
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintControlRuleGeneralDataErrors()
        {
            PrintControlRuleManager lRuleManager = PrintControlRuleManager.getInstance();
            PrintControlRuleData lData;
            // The empty name is kept in a variable so the finally block can delete a rule under
            // that name too.
            string lRuleEmptyName = "";
            string lRuleName = "Test Rule";
            string lRuleOtherName = "Another Test Rule";

            try
            {
                if (lRuleManager.Exists(lRuleName) == true)
                {
                    lRuleManager.Delete(lRuleName);
                }

                lData = new PrintControlRuleData();
                lData.Name = lRuleEmptyName;

                // empty name error
                try
                {
                    // Add must refuse an empty name with a PrintControlRuleException of type
                    // EmptyRuleName. Reaching the return means it was accepted.
                    lRuleManager.Add(lData);
                    return false;
                }
                catch (PrintControlRule.PrintControlRuleException e1)
                {
                    if (e1.Type != PrintControlRule.Error.EmptyRuleName) { return false; }
                }

                // name too long error
                try
                {
                    lData.Name = "01234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890";
                    lRuleManager.Add(lData);
                    // Delete is called before returning false, so an over-long name that was
                    // wrongly accepted does not stay stored.
                    lRuleManager.Delete(lData.Name);
                    return false;
                }
                catch (PrintControlRule.PrintControlRuleException e1)
                {
                    if (e1.Type != PrintControlRule.Error.EmptyRuleName) { return false; }
                }

                lData.Name = lRuleName;

                // description too long error
                try
                {
                    lData.Description = "012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456";
                    lRuleManager.Add(lData);
                    lRuleManager.Delete(lData.Name);
                    return false;
                }
                catch (PrintControlRule.PrintControlRuleException e1)
                {
                    if (e1.Type != PrintControlRule.Error.TooLongDescription) { return false; }
                }

                // rule already exists error
                lData.Description = "decription";
                // The first Add under this name has to succeed. The second Add of the same data
                // must then fail with RuleExists.
                lRuleManager.Add(lData);
                try
                {
                    lRuleManager.Add(lData);
                    return false;
                }
                catch (PrintControlRule.PrintControlRuleException e1)
                {
                    if (e1.Type != PrintControlRule.Error.RuleExists) { return false; }
                }

                // no rules were previously added, the rule add error must have been caught
                PrintControlRule lRule = lRuleManager.Get(lRuleName);
                if (lRule == null)                                                              { return false; }

                lData.Name = lRuleEmptyName;

                try
                {
                    // SetData applies the same name checks as Add. An empty name must be refused
                    // with EmptyRuleName.
                    lRule.SetData(lData);
                    return false;
                }
                catch (PrintControlRule.PrintControlRuleException e1)
                {
                    if (e1.Type != PrintControlRule.Error.EmptyRuleName) { return false; }
                }

                // name too long error
                try
                {
                    lData.Name = "01234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890";
                    lRule.SetData(lData);
                    lRuleManager.Delete(lData.Name);
                    return false;
                }
                catch (PrintControlRule.PrintControlRuleException e1)
                {
                    if (e1.Type != PrintControlRule.Error.EmptyRuleName) { return false; }
                }

                lData.Name = lRuleName;

                // description too long error
                try
                {
                    lData.Description = "012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456";
                    lRule.SetData(lData);
                    lRuleManager.Delete(lData.Name);
                    return false;
                }
                catch (PrintControlRule.PrintControlRuleException e1)
                {
                    if (e1.Type != PrintControlRule.Error.TooLongDescription) { return false; }
                }

                // force the rule to reload its data
                lData = lRule.GetData();
                if (lData.Name != lRuleName)                                                    { return false; }

                // rule already exists error
                lData.Name = lRuleOtherName;
                // A second rule is stored under the other name. Renaming the first rule to that
                // name through SetData must then fail with RuleExists.
                lRuleManager.Add(lData);
                try
                {
                    lRule.SetData(lData);
                    return false;
                }
                catch (PrintControlRule.PrintControlRuleException e1)
                {
                    if (e1.Type != PrintControlRule.Error.RuleExists) { return false; }
                }
                
            }
            catch (System.InvalidCastException) 
            {
                return false;
            }
            catch (ObjectDisposedException) 
            {
                return false;
            }
            catch (FormatException) 
            {
                return false;
            }
            catch (OverflowException) 
            {
                return false;
            }
            catch (IOException) 
            {
                return false;
            }
            catch (InvalidOperationException) 
            {
                return false;
            }
            catch (System.Data.SqlClient.SqlException) 
            {
                return false;
            }
            finally
            {
                // All three names are deleted because any of them may have been stored when the
                // test stopped early. Deleting a name that does not exist is relied on not to
                // throw here.
                lRuleManager.Delete(lRuleName);
                lRuleManager.Delete(lRuleOtherName);
                lRuleManager.Delete(lRuleEmptyName);
            }


            return true;
        }
        #endregion

        #region PrintControlRuleColorData Unit Tests

        /// <summary>
        /// Tests basic get/set-ers
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintControlRuleColorData()
        {
            PrintControlRuleColorData lData = new PrintControlRuleColorData();

            // A new colour criterion defaults to ColorAllowed.
            if (lData.Mode != PrintControlRuleColorData.PrintControlRuleColorMode.ColorAllowed)    { return false; }

            lData.Mode = PrintControlRuleColorData.PrintControlRuleColorMode.BWOnly;
            if (lData.Mode != PrintControlRuleColorData.PrintControlRuleColorMode.BWOnly)          { return false; }

            lData.Mode = PrintControlRuleColorData.PrintControlRuleColorMode.ColorAllowed;
            if (lData.Mode != PrintControlRuleColorData.PrintControlRuleColorMode.ColorAllowed)    { return false; }

            try
            {
                // ColorAllowed is the lowest colour mode and BWOnly the highest. Values just
                // outside either end must make the setter throw.
                lData.Mode = PrintControlRuleColorData.PrintControlRuleColorMode.ColorAllowed - 1;
                return false;
            }
            catch (InvalidOperationException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }

            try
            {
                lData.Mode = PrintControlRuleColorData.PrintControlRuleColorMode.BWOnly + 1;
                return false;
            }
            catch (InvalidOperationException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }

            return true;
        }
        #endregion

        #region PrintControlRuleColorCharacteristic Unit Tests

        /// <summary>
        /// Tests adding/removing a rule for the color characteristic.
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintControlRuleColorCharacteristic()
        {
            PrintControlRuleManager lRuleManager = PrintControlRuleManager.getInstance();
            string lRuleName = "Color Test Rule";

            try
            {
                if (lRuleManager.Exists(lRuleName) == true)
                {
                    lRuleManager.Delete(lRuleName);
                }

                // Only the add and delete of a plain rule are exercised here.
                PrintControlRuleData lAddData = new PrintControlRuleData();
                lAddData.Name = lRuleName;
                lRuleManager.Add(lAddData);
            }
            catch (System.InvalidCastException) 
            {
                return false;
            }
            catch (ObjectDisposedException) 
            {
                return false;
            }
            catch (IOException) 
            {
                return false;
            }
            catch (InvalidOperationException) 
            {
                return false;
            }
            catch (System.Data.SqlClient.SqlException) 
            {
                return false;
            }
            catch (System.Configuration.ConfigurationErrorsException) 
            {
                return false;
            }
            catch (System.ArgumentException) 
            {
                return false;
            }
            finally
            {
                lRuleManager.Delete(lRuleName);
            }

            return true;
        }
        #endregion

        #region PrintControlRuleColorCharacteristic Unit Test Errors

        /// <summary>
        /// Tests the errors of adding/removing a rule for the color characteristic.
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintControlRuleColorCharacteristicErrors()
        {
            PrintControlRuleManager lRuleManager = PrintControlRuleManager.getInstance();
            string lRuleName = "Color Test Rule";

            try
            {
                if (lRuleManager.Exists(lRuleName) == true)
                {
                    lRuleManager.Delete(lRuleName);
                }

                PrintControlRuleData lAddData = new PrintControlRuleData();
                lAddData.Name = lRuleName;
                lRuleManager.Add(lAddData);
            }
            catch (System.InvalidCastException) 
            {
                return false;
            }
            catch (ObjectDisposedException) 
            {
                return false;
            }
            catch (IOException) 
            {
                return false;
            }
            catch (InvalidOperationException) 
            {
                return false;
            }
            catch (System.Data.SqlClient.SqlException) 
            {
                return false;
            }
            catch (System.Configuration.ConfigurationErrorsException) 
            {
                return false;
            }
            catch (System.ArgumentException) 
            {
                return false;
            }
            finally
            {
                lRuleManager.Delete(lRuleName);
            }

            return true;
        }
        #endregion

        #region PrintControlRuleSidesData Unit Tests

        /// <summary>
        /// Tests basic get/set-ers
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintControlRuleSidesData()
        {
            PrintControlRuleSidesData lData = new PrintControlRuleSidesData();

            // The default is compared against the published constant rather than a literal, so
            // changing the constant does not break this check.
            if (lData.OneSidedSelected != PrintControlRuleSidesData.ONE_SIDE_SELECTED_DEFAULT)      { return false; }

            lData.OneSidedSelected = false;
            if (lData.OneSidedSelected != false)                                                    { return false; }

            lData.OneSidedSelected = true;
            if (lData.OneSidedSelected != true)                                                     { return false; }

            return true;
        }
        #endregion

        #region PrintControlRuleSidesCharacteristic Unit Tests

        /// <summary>
        /// Tests adding/removing the sides criteria for a rule.
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintControlRuleSidesCharacteristic()
        {
            PrintControlRuleManager lRuleManager = PrintControlRuleManager.getInstance();
            string lRuleName = "Sides Test Rule";

            try
            {
                // rule should not exist, this is a precaution
                if (lRuleManager.Exists(lRuleName) == true)
                {
                    lRuleManager.Delete(lRuleName);
                }

                // add a new rule
                PrintControlRuleData lAddData = new PrintControlRuleData();
                lAddData.Name = lRuleName;
                lRuleManager.Add(lAddData);

                // rule should exist now
                PrintControlRule lRule = lRuleManager.Get(lRuleName);
                
                // add sides criteria
                PrintControlRuleSidesData lSidesData1 = new PrintControlRuleSidesData();
                // Storing false, which differs from true, makes it visible whether the value was
                // really written and read back.
                lSidesData1.OneSidedSelected = false;
                lRule.SetSidesData(lSidesData1);

                // force the rule object to refresh its value
                lRule = null;
                lSidesData1 = null;
                lRule = lRuleManager.Get(lRuleName);
                if (lRule == null)                                                              { return false; }

                // does it have sides criteria?
                lSidesData1 = lRule.GetSidesData();
                if (lSidesData1 == null)                                                        { return false; }
                if (lSidesData1.OneSidedSelected != false)                                      { return false; }

                // make sure that that is the only rule
                if (lRule.GetImpressionsData() != null)                                       { return false; }
                if (lRule.GetChargebackPriceData() != null)                                   { return false; }

                lSidesData1.OneSidedSelected = true;
                lRule.SetSidesData(lSidesData1);

                // force the rule object to refresh its value
                lRule = null;
                lSidesData1 = null;
                lRule = lRuleManager.Get(lRuleName);
                if (lRule == null)                                                              { return false; }
                
                // does it have the nice sides criteria?
                lSidesData1 = lRule.GetSidesData();
                if (lSidesData1 == null)                                                        { return false; }
                if (lSidesData1.OneSidedSelected != true)                                       { return false; }

            }
            catch (System.InvalidCastException) 
            {
                return false;
            }
            catch (ObjectDisposedException) 
            {
                return false;
            }
            catch (IOException) 
            {
                return false;
            }
            catch (InvalidOperationException) 
            {
                return false;
            }
            catch (System.Data.SqlClient.SqlException) 
            {
                return false;
            }
            catch (System.Configuration.ConfigurationErrorsException) 
            {
                return false;
            }
            catch (System.ArgumentException) 
            {
                return false;
            }
            finally
            {
                lRuleManager.Delete(lRuleName);
            }


            return true;
        }
        #endregion

        #region PrintControlRuleImpressionsData Unit Tests

        /// <summary>
        /// Tests basic get/set-ers
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintControlRuleImpressionsData()
        {
            try
            {
                PrintControlRuleImpressionsData lData = new PrintControlRuleImpressionsData();

                // A new impressions criterion defaults to EqualGreater.
                if (lData.ComparisonType != PrintControlRuleData.PrintControlRuleComparisonType.EqualGreater)   { return false; }

                lData.ComparisonType = PrintControlRuleData.PrintControlRuleComparisonType.EqualLess;
                if (lData.ComparisonType != PrintControlRuleData.PrintControlRuleComparisonType.EqualLess) { return false; }

                lData.Quantity = 1;
                if (lData.Quantity != 1)                                                                         { return false; }
                // Changing Quantity must not disturb ComparisonType, and the reverse. Each field
                // is checked after the other is set.
                if (lData.ComparisonType != PrintControlRuleData.PrintControlRuleComparisonType.EqualLess)  { return false; }

                lData.ComparisonType = PrintControlRuleData.PrintControlRuleComparisonType.EqualGreater;
                if (lData.ComparisonType != PrintControlRuleData.PrintControlRuleComparisonType.EqualGreater)   { return false; }
                if (lData.Quantity != 1)                                                                         { return false; }

                lData.Quantity = 987654;
                if (lData.Quantity != 987654)                                                                    { return false; }
                if (lData.ComparisonType != PrintControlRuleData.PrintControlRuleComparisonType.EqualGreater)   { return false; }

                try
                {
                    lData.ComparisonType = PrintControlRuleData.PrintControlRuleComparisonType.EqualGreater - 1;
                    return false;
                }
                catch (InvalidOperationException e)
                {
                    ErrorLog.getInstance().logInfo(e.Message);
                }

                try
                {
                    lData.ComparisonType = PrintControlRuleData.PrintControlRuleComparisonType.EqualLess + 1;
                    return false;
                }
                catch (InvalidOperationException e)
                {
                    ErrorLog.getInstance().logInfo(e.Message);
                }

                try
                {
                    // Quantity must be positive. -1 and 0 must both be rejected, so 1 is the
                    // smallest accepted value.
                    lData.Quantity = -1;
                    return false;
                }
                catch (InvalidOperationException e)
                {
                    ErrorLog.getInstance().logInfo(e.Message);
                }

                try
                {
                    lData.Quantity = 0;
                    return false;
                }
                catch (InvalidOperationException e)
                {
                    ErrorLog.getInstance().logInfo(e.Message);
                }
            }
            catch (InvalidOperationException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
                return false;
            }

            return true;
        }
        #endregion

        #region PrintControlRuleImpressionsCharacteristic Unit Tests

        /// <summary>
        /// Tests adding/removing the impressions criteria for a rule.
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintControlRuleImpressionsCharacteristic()
        {
            PrintControlRuleManager lRuleManager = PrintControlRuleManager.getInstance();
            string lRuleName = "Impressions Test Rule";

            try
            {
                // rule should not exist, this is a precaution
                if (lRuleManager.Exists(lRuleName) == true)
                {
                    lRuleManager.Delete(lRuleName);
                }

                // add a new rule
                PrintControlRuleData lAddData = new PrintControlRuleData();
                lAddData.Name = lRuleName;
                lRuleManager.Add(lAddData);

                // rule should exist now
                PrintControlRule lRule = lRuleManager.Get(lRuleName);
                
                // add impression criteria
                PrintControlRuleImpressionsData lImpressionsData1 = new PrintControlRuleImpressionsData();
                lImpressionsData1.ComparisonType = PrintControlRuleData.PrintControlRuleComparisonType.EqualLess;
                // Distinct quantities such as 159753 and then 654852 make it clear that the second
                // SetImpressionsData replaced the first value.
                lImpressionsData1.Quantity = 159753;
                lRule.SetImpressionsData(lImpressionsData1);

                // force the rule object to refresh its value
                lRule = null;
                lImpressionsData1 = null;
                lRule = lRuleManager.Get(lRuleName);
                if (lRule == null)                                                              { return false; }

                // does it have impressions criteria?
                lImpressionsData1 = lRule.GetImpressionsData()[0];
                if (lImpressionsData1 == null)                                                  { return false; }
                if (lImpressionsData1.ComparisonType != PrintControlRuleData.PrintControlRuleComparisonType.EqualLess) { return false; }
                if (lImpressionsData1.Quantity != 159753)                                       { return false; }

                // make sure this is the only kind of criteria
                if (lRule.GetChargebackPriceData() != null)                                   { return false; }
                if (lRule.GetSidesData() != null)                                             { return false; }

                lImpressionsData1.ComparisonType = PrintControlRuleData.PrintControlRuleComparisonType.EqualGreater;
                lImpressionsData1.Quantity = 654852;
                lRule.SetImpressionsData(lImpressionsData1);

                // force the rule object to refresh its value
                lRule = null;
                lImpressionsData1 = null;
                lRule = lRuleManager.Get(lRuleName);
                if (lRule == null)                                                              { return false; }

                // does it have nice impressions criteria?
                lImpressionsData1 = lRule.GetImpressionsData()[0];
                if (lImpressionsData1 == null)                                                  { return false; }
                if (lImpressionsData1.ComparisonType != PrintControlRuleData.PrintControlRuleComparisonType.EqualGreater) { return false; }
                if (lImpressionsData1.Quantity != 654852)                                       { return false; }
            }
            catch (System.InvalidCastException) 
            {
                return false;
            }
            catch (ObjectDisposedException) 
            {
                return false;
            }
            catch (IOException) 
            {
                return false;
            }
            catch (InvalidOperationException) 
            {
                return false;
            }
            catch (System.Data.SqlClient.SqlException) 
            {
                return false;
            }
            catch (System.Configuration.ConfigurationErrorsException) 
            {
                return false;
            }
            catch (System.ArgumentException) 
            {
                return false;
            }
            finally
            {
                lRuleManager.Delete(lRuleName);
            }


            return true;
        }
        #endregion

        #region PrintControlRuleImpressionsCharacteristic Unit Test Errors

        /// <summary>
        /// Tests the errors of adding/removing the impressions criteria for a rule.
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintControlRuleImpressionsCharacteristicErrors()
        {
            PrintControlRuleManager lRuleManager = PrintControlRuleManager.getInstance();
            string lRuleName = "Impressions Test Rule";

            try
            {
                // rule should not exist, this is a precaution
                if (lRuleManager.Exists(lRuleName) == true)
                {
                    lRuleManager.Delete(lRuleName);
                }

                // add a new rule
                PrintControlRuleData lAddData = new PrintControlRuleData();
                lAddData.Name = lRuleName;
                lRuleManager.Add(lAddData);

                // rule should exist now
                PrintControlRule lRule = lRuleManager.Get(lRuleName);
                
                // bad comparison type
                PrintControlRuleImpressionsData lImpressionsData1 = new PrintControlRuleImpressionsData();
                try
                {
                    // The invalid value is rejected in the data object's setter, before
                    // SetImpressionsData is reached. Nothing should be stored for the rule.
                    lImpressionsData1.ComparisonType = PrintControlRuleData.PrintControlRuleComparisonType.EqualGreater - 1;
                    lRule.SetImpressionsData(lImpressionsData1);
                    return false;
                }
                catch (InvalidOperationException e)
                {
                    ErrorLog.getInstance().logInfo(e.Message);
                }

                // bad impressions quantity
                try
                {
                    lImpressionsData1.Quantity = 0;
                    lRule.SetImpressionsData(lImpressionsData1);
                    return false;
                }
                catch (InvalidOperationException e)
                {
                    ErrorLog.getInstance().logInfo(e.Message);
                }

                // force the rule object to refresh its value
                lRule = null;
                // The rule is fetched again so the check reads stored state. Stored state must
                // show that no impressions criterion was saved.
                lImpressionsData1 = null;
                lRule = lRuleManager.Get(lRuleName);
                if (lRule == null)                                                              { return false; }

                // make sure the bad set didn't set anything
                lImpressionsData1 = lRule.GetImpressionsData()?[0];
                if (lImpressionsData1 != null)                                                  { return false; }

                // make sure there isn't any another kind of criteria
                if (lRule.GetChargebackPriceData() != null)                                   { return false; }
                if (lRule.GetSidesData() != null)                                             { return false; }

                // bad impressions
                lImpressionsData1 = new PrintControlRuleImpressionsData();
                try
                {
                    lImpressionsData1.ComparisonType = PrintControlRuleData.PrintControlRuleComparisonType.EqualLess + 1;
                    lRule.SetImpressionsData(lImpressionsData1);
                    return false;
                }
                catch (InvalidOperationException e)
                {
                    ErrorLog.getInstance().logInfo(e.Message);
                }

                // bad impressions
                try
                {
                    lImpressionsData1.Quantity = -1;
                    lRule.SetImpressionsData(lImpressionsData1);
                    return false;
                }
                catch (InvalidOperationException e)
                {
                    ErrorLog.getInstance().logInfo(e.Message);
                }

                // force the rule object to refresh its value
                lRule = null;
                lImpressionsData1 = null;
                lRule = lRuleManager.Get(lRuleName);
                if (lRule == null)                                                              { return false; }

                // make sure the bad set didn't set anything
                lImpressionsData1 = lRule.GetImpressionsData()?[0];
                if (lImpressionsData1 != null)                                                  { return false; }
            }
            catch (System.InvalidCastException) 
            {
                return false;
            }
            catch (ObjectDisposedException) 
            {
                return false;
            }
            catch (IOException) 
            {
                return false;
            }
            catch (InvalidOperationException) 
            {
                return false;
            }
            catch (System.Data.SqlClient.SqlException) 
            {
                return false;
            }
            catch (System.Configuration.ConfigurationErrorsException) 
            {
                return false;
            }
            catch (System.ArgumentException) 
            {
                return false;
            }
            finally
            {
                lRuleManager.Delete(lRuleName);
            }


            return true;
        }
        #endregion

        #region PrintControlRuleChargebackPriceData Unit Tests

        /// <summary>
        /// Tests basic get/set-ers
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintControlRuleChargebackPriceData()
        {
            PrintControlRuleChargebackPriceData lData = new PrintControlRuleChargebackPriceData();

            // A new chargeback price criterion defaults to EqualGreater, the same as impressions.
            if (lData.ComparisonType != PrintControlRuleData.PrintControlRuleComparisonType.EqualGreater)   { return false; }

            lData.ComparisonType = PrintControlRuleData.PrintControlRuleComparisonType.EqualLess;
            if (lData.ComparisonType != PrintControlRuleData.PrintControlRuleComparisonType.EqualLess) { return false; }

            lData.Amount = 1.0;
            if (lData.Amount != 1.0)                                                                         { return false; }
            if (lData.ComparisonType != PrintControlRuleData.PrintControlRuleComparisonType.EqualLess)  { return false; }

            lData.ComparisonType = PrintControlRuleData.PrintControlRuleComparisonType.EqualGreater;
            if (lData.ComparisonType != PrintControlRuleData.PrintControlRuleComparisonType.EqualGreater)   { return false; }
            if (lData.Amount != 1.0)                                                                         { return false; }

            // An exact double comparison is used. 987.654 has to round-trip through the property
            // unchanged.
            lData.Amount = 987.654;
            if (lData.Amount != 987.654)                                                                    { return false; }
            if (lData.ComparisonType != PrintControlRuleData.PrintControlRuleComparisonType.EqualGreater)   { return false; }

            try
            {
                lData.ComparisonType = PrintControlRuleData.PrintControlRuleComparisonType.EqualGreater - 1;
                return false;
            }
            catch (InvalidOperationException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }

            try
            {
                lData.ComparisonType = PrintControlRuleData.PrintControlRuleComparisonType.EqualLess + 1;
                return false;
            }
            catch (InvalidOperationException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }

            try
            {
                // Amount must be positive. -1.0 and 0 must both be rejected.
                lData.Amount = -1.0;
                return false;
            }
            catch (InvalidOperationException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }

            try
            {
                lData.Amount = 0;
                return false;
            }
            catch (InvalidOperationException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }

            return true;
        }
        #endregion

        #region PrintControlRuleChargebackPriceCharacteristic Unit Tests

        /// <summary>
        /// Tests adding/removing the chargeback price criteria for a rule.
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintControlRuleChargebackPriceCharacteristic()
        {
            PrintControlRuleManager lRuleManager = PrintControlRuleManager.getInstance();
            string lRuleName = "ChargebackPrice Test Rule";

            try
            {
                // rule should not exist, this is a precaution
                if (lRuleManager.Exists(lRuleName) == true)
                {
                    lRuleManager.Delete(lRuleName);
                }

                // add a new rule
                PrintControlRuleData lAddData = new PrintControlRuleData();
                lAddData.Name = lRuleName;
                lRuleManager.Add(lAddData);

                // rule should exist now
                PrintControlRule lRule = lRuleManager.Get(lRuleName);
                
                // add chargeback price criteria
                PrintControlRuleChargebackPriceData lChargebackPriceData1 = new PrintControlRuleChargebackPriceData();
                lChargebackPriceData1.ComparisonType = PrintControlRuleData.PrintControlRuleComparisonType.EqualLess;
                // The amount carries three decimals. Stored values must keep that precision to
                // compare equal when read back.
                lChargebackPriceData1.Amount = 159.753;
                lRule.SetChargebackPriceData(lChargebackPriceData1);

                // force the rule object to refresh its value
                lRule = null;
                lChargebackPriceData1 = null;
                lRule = lRuleManager.Get(lRuleName);
                if (lRule == null)                                                              { return false; }

                // does it have chargeback price criteria?
                lChargebackPriceData1 = lRule.GetChargebackPriceData();
                if (lChargebackPriceData1 == null)                                              { return false; }
                if (lChargebackPriceData1.ComparisonType != PrintControlRuleData.PrintControlRuleComparisonType.EqualLess) { return false; }
                if (lChargebackPriceData1.Amount != 159.753)                                    { return false; }

                // make sure this is the only kind of criteria
                if (lRule.GetImpressionsData() != null)                                       { return false; }
                if (lRule.GetSidesData() != null)                                             { return false; }

                lChargebackPriceData1.ComparisonType = PrintControlRuleData.PrintControlRuleComparisonType.EqualGreater;
                lChargebackPriceData1.Amount = 654.852;
                lRule.SetChargebackPriceData(lChargebackPriceData1);

                // force the rule object to refresh its value
                lRule = null;
                lChargebackPriceData1 = null;
                lRule = lRuleManager.Get(lRuleName);
                if (lRule == null)                                                              { return false; }

                // does it have nice chargeback price criteria?
                lChargebackPriceData1 = lRule.GetChargebackPriceData();
                if (lChargebackPriceData1 == null)                                              { return false; }
                if (lChargebackPriceData1.ComparisonType != PrintControlRuleData.PrintControlRuleComparisonType.EqualGreater) { return false; }
                if (lChargebackPriceData1.Amount != 654.852)                                    { return false; }
            }
            catch (System.InvalidCastException) 
            {
                return false;
            }
            catch (ObjectDisposedException) 
            {
                return false;
            }
            catch (IOException) 
            {
                return false;
            }
            catch (InvalidOperationException) 
            {
                return false;
            }
            catch (System.Data.SqlClient.SqlException) 
            {
                return false;
            }
            catch (System.Configuration.ConfigurationErrorsException) 
            {
                return false;
            }
            catch (System.ArgumentException) 
            {
                return false;
            }
            finally
            {
                lRuleManager.Delete(lRuleName);
            }


            return true;
        }
        #endregion

        #region PrintControlRuleChargebackPriceCharacteristic Unit Test Errors

        /// <summary>
        /// Tests adding/removing the chargeback price criteria for a rule.
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintControlRuleChargebackPriceCharacteristicErrors()
        {
            PrintControlRuleManager lRuleManager = PrintControlRuleManager.getInstance();
            string lRuleName = "ChargebackPrice Test Rule";

            try
            {
                // rule should not exist, this is a precaution
                if (lRuleManager.Exists(lRuleName) == true)
                {
                    lRuleManager.Delete(lRuleName);
                }

                // add a new rule
                PrintControlRuleData lAddData = new PrintControlRuleData();
                lAddData.Name = lRuleName;
                lRuleManager.Add(lAddData);

                // rule should exist now
                PrintControlRule lRule = lRuleManager.Get(lRuleName);
        
                // bad comparison type
                PrintControlRuleChargebackPriceData lChargebackPriceData1 = new PrintControlRuleChargebackPriceData();
                try
                {
                    lChargebackPriceData1.ComparisonType = PrintControlRuleData.PrintControlRuleComparisonType.EqualGreater - 1;
                    lRule.SetChargebackPriceData(lChargebackPriceData1);
                    return false;
                }
                catch (InvalidOperationException e)
                {
                    ErrorLog.getInstance().logInfo(e.Message);
                }

                // bad amount
                try
                {
                    lChargebackPriceData1.Amount = 0;
                    lRule.SetChargebackPriceData(lChargebackPriceData1);
                    return false;
                }
                catch (InvalidOperationException e)
                {
                    ErrorLog.getInstance().logInfo(e.Message);
                }

                // force the rule object to refresh its value
                lRule = null;
                lChargebackPriceData1 = null;
                lRule = lRuleManager.Get(lRuleName);
                if (lRule == null)                                                              { return false; }

                // make sure the bad set didn't set anything
                lChargebackPriceData1 = lRule.GetChargebackPriceData();
                // After two refused sets, the rule must still have no chargeback price criterion.
                if (lChargebackPriceData1 != null)                                              { return false; }

                // make sure there isn't any another kind of criteria
                if (lRule.GetChargebackPriceData() != null)                                     { return false; }
                if (lRule.GetSidesData() != null)                                               { return false; }

                // bad chargeback price
                lChargebackPriceData1 = new PrintControlRuleChargebackPriceData();
                try
                {
                    lChargebackPriceData1.ComparisonType = PrintControlRuleData.PrintControlRuleComparisonType.EqualLess + 1;
                    lRule.SetChargebackPriceData(lChargebackPriceData1);
                    return false;
                }
                catch (InvalidOperationException e)
                {
                    ErrorLog.getInstance().logInfo(e.Message);
                }

                // bad amount
                try
                {
                    // -0.001 checks that even a tiny negative amount is refused, not just whole
                    // numbers.
                    lChargebackPriceData1.Amount = -0.001;
                    lRule.SetChargebackPriceData(lChargebackPriceData1);
                    return false;
                }
                catch (InvalidOperationException e)
                {
                    ErrorLog.getInstance().logInfo(e.Message);
                }

                // force the rule object to refresh its value
                lRule = null;
                lChargebackPriceData1 = null;
                lRule = lRuleManager.Get(lRuleName);
                if (lRule == null)                                                              { return false; }

                // make sure there isn't any another kind of criteria
                if (lRule.GetChargebackPriceData() != null)                                   { return false; }
            }
            catch (System.InvalidCastException) 
            {
                return false;
            }
            catch (ObjectDisposedException) 
            {
                return false;
            }
            catch (IOException) 
            {
                return false;
            }
            catch (InvalidOperationException) 
            {
                return false;
            }
            catch (System.Data.SqlClient.SqlException) 
            {
                return false;
            }
            catch (System.Configuration.ConfigurationErrorsException) 
            {
                return false;
            }
            catch (System.ArgumentException) 
            {
                return false;
            }
            finally
            {
                lRuleManager.Delete(lRuleName);
            }

            return true;
        }
        #endregion

        #region PrintControlRuleCharacteristic Unit Tests

        /// <summary>
        /// Tests modifying a rule with all criteria.
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintControlRuleMultipleCharacteristics()
        {
            PrintControlRuleManager lRuleManager = PrintControlRuleManager.getInstance();
            string lRuleName = "Test Rule";

            try
            {
                // rule should not exist, this is a precaution
                if (lRuleManager.Exists(lRuleName) == true)
                {
                    lRuleManager.Delete(lRuleName);
                }

                // add a new rule
                PrintControlRuleData lAddData = new PrintControlRuleData();
                lAddData.Name = lRuleName;
                lRuleManager.Add(lAddData);


                // now add all the rule characteristics
                PrintControlRuleChargebackPriceData lChargebackPriceInfo = new PrintControlRuleChargebackPriceData();
                // The colour criterion is built but not attached to the rule. Only sides,
                // impressions and chargeback price are stored and checked here.
                PrintControlRuleColorData lColorInfo = new PrintControlRuleColorData();
                PrintControlRuleImpressionsData lImpressionsInfo = new PrintControlRuleImpressionsData();
                PrintControlRuleSidesData lSidesData = new PrintControlRuleSidesData();

                // chargeback price
                lChargebackPriceInfo.Amount = 486.248;
                lChargebackPriceInfo.ComparisonType = PrintControlRuleData.PrintControlRuleComparisonType.EqualLess;

                // color
                lColorInfo.Mode = PrintControlRuleColorData.PrintControlRuleColorMode.BWOnly;

                // impressions
                lImpressionsInfo.Quantity = 7931;
                lImpressionsInfo.ComparisonType = PrintControlRuleData.PrintControlRuleComparisonType.EqualLess;

                // sides
                lSidesData.OneSidedSelected = false;

                // get the rule
                PrintControlRule lRule = lRuleManager.Get(lRuleName);
                if (lRule == null)                                                              { return false; }
                if (lRule.GetImpressionsData() != null)                                       { return false; }
                if (lRule.GetChargebackPriceData() != null)                                   { return false; }
                if (lRule.GetSidesData() != null)                                             { return false; }

                // set the sides and impressions characteristics
                lRule.SetSidesData(lSidesData);
                lRule.SetImpressionsData(lImpressionsInfo);

                // clear the rule
                lRule = null;

                // get a new rule object with updated data
                lRule = lRuleManager.Get(lRuleName);
                if (lRule.GetChargebackPriceData() != null)                         { return false; }

                // get all rule characteristics
                PrintControlRuleSidesData lRuleSidesInfo = lRule.GetSidesData();
                PrintControlRuleImpressionsData lRuleImpressionsInfo = lRule.GetImpressionsData()[0];

                // make sure the nice rule characteristics are there
                if (lRuleSidesInfo == null)                                                         { return false; }
                if (lRuleImpressionsInfo == null)                                                   { return false; }

                // check the rule characteristic data
                if (lRuleSidesInfo.OneSidedSelected != lSidesData.OneSidedSelected)                 { return false; }
                if (lRuleImpressionsInfo.ComparisonType != lImpressionsInfo.ComparisonType)         { return false; }
                if (lRuleImpressionsInfo.Quantity != lImpressionsInfo.Quantity)                     { return false; }

                // now set the chargeback price characteristic
                lRule.SetChargebackPriceData(lChargebackPriceInfo);

                // clear the rule
                lRuleSidesInfo = null;
                lRuleImpressionsInfo = null;

                // get the updated data
                lRuleSidesInfo = lRule.GetSidesData();
                lRuleImpressionsInfo = lRule.GetImpressionsData()[0];

                // make sure the nice rule characteristics are there
                if (lRuleSidesInfo == null)                                                         { return false; }
                if (lRuleImpressionsInfo == null)                                                   { return false; }

                // check the rule characteristic data
                if (lRuleSidesInfo.OneSidedSelected != lSidesData.OneSidedSelected)                 { return false; }
                if (lRuleImpressionsInfo.ComparisonType != lImpressionsInfo.ComparisonType)         { return false; }
                if (lRuleImpressionsInfo.Quantity != lImpressionsInfo.Quantity)                     { return false; }

                // now check the chargeback price characteristic
                PrintControlRuleChargebackPriceData lRuleChargebackPriceInfo = lRule.GetChargebackPriceData();
                if (lRuleChargebackPriceInfo == null)                                               { return false; }
                if (lRuleChargebackPriceInfo.ComparisonType != lChargebackPriceInfo.ComparisonType) { return false; }
                if (lRuleChargebackPriceInfo.Amount != lChargebackPriceInfo.Amount)                 { return false; }

                // Passing null removes a criterion. Impressions and chargeback price are cleared,
                // while sides must remain.
                lRule.SetImpressionsData(null);
                lRule.SetChargebackPriceData(null);

                // clear the rule
                lRuleSidesInfo = null;
                lRuleImpressionsInfo = null;
                lRuleChargebackPriceInfo = null;

                // get the updated data
                lRuleSidesInfo = lRule.GetSidesData();
                lRuleImpressionsInfo = lRule.GetImpressionsData()?[0];
                lRuleChargebackPriceInfo = lRule.GetChargebackPriceData();

                if (lRuleImpressionsInfo != null)                                                   { return false; }
                if (lRuleChargebackPriceInfo != null)                                               { return false; }

                // make sure the nice rule characteristics are there
                if (lRuleSidesInfo == null)                                                         { return false; }
                if (lRuleSidesInfo.OneSidedSelected != lSidesData.OneSidedSelected)                 { return false; }

            }
            catch (System.NotSupportedException) 
            {
                return false;
            }
            catch (System.InvalidCastException) 
            {
                return false;
            }
            catch (ObjectDisposedException) 
            {
                return false;
            }
            catch (FormatException) 
            {
                return false;
            }
            catch (OverflowException) 
            {
                return false;
            }
            catch (IOException) 
            {
                return false;
            }
            catch (InvalidOperationException) 
            {
                return false;
            }
            catch (System.Data.SqlClient.SqlException) 
            {
                return false;
            }
            catch (System.Configuration.ConfigurationErrorsException) 
            {
                return false;
            }
            catch (System.ArgumentException) 
            {
                return false;
            }
            finally
            {
                lRuleManager.Delete(lRuleName);
            }

            return true;
        }
        #endregion

        #region PrintControlRuleChargebackPriceSavingsData Unit Tests

        /// <summary>
        /// Tests basic get/set-ers
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintControlRuleChargebackPriceSavingsData()
        {
            PrintControlRuleChargebackPriceSavingsData lData = new PrintControlRuleChargebackPriceSavingsData();

            // CheckPercentage starts at the published default, and setting the two differences
            // must not change it.
            if (lData.CheckPercentage != PrintControlRuleChargebackPriceSavingsData.CHECK_PERCENT_DEFAULT)
            {
                return false;
            }

            lData.PercentDifference = 1;
            if (lData.PercentDifference != 1)                                                       { return false; }

            // 852.369 is read back with exact double equality.
            lData.AbsoluteDifference = 852.369;
            if (lData.AbsoluteDifference != 852.369)                                                { return false; }


            // attempt to "flip over" check percent BOOL variable
            if (lData.CheckPercentage != PrintControlRuleChargebackPriceSavingsData.CHECK_PERCENT_DEFAULT)
            {
                return false;
            }

            lData.CheckPercentage = true;
            if (lData.CheckPercentage != true)                                                      { return false; }

            // attempt to set bad data and make sure it wasn't set

            // this should be too low
            try
            {
                // AbsoluteDifference must be above 0, so 0 itself is rejected.
                lData.AbsoluteDifference = 0;
                return false;
            }
            catch (InvalidOperationException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }

            // this should be too low
            try
            {
                // The limit is computed in int and then cast, because PercentDifference is a byte.
                // The value just below PERCENT_MIN must be refused.
                lData.PercentDifference = (byte)(PrintControlRuleChargebackPriceSavingsData.PERCENT_MIN - 1);
                return false;
            }
            catch (InvalidOperationException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }

            // this should be too high
            try
            {
                // The value just above PERCENT_MAX must be refused, so both ends of the percent
                // range are checked.
                lData.PercentDifference = (byte)(PrintControlRuleChargebackPriceSavingsData.PERCENT_MAX + 1);
                return false;
            }
            catch (InvalidOperationException e)
            {
                ErrorLog.getInstance().logInfo(e.Message);
            }


            return true;
        }
        #endregion

        #region PrintControlRuleChargebackPriceSavingsCharacteristic Unit Tests

        /// <summary>
        /// Tests adding/removing the chargeback price savings "criterion" for a rule.
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintControlRuleChargebackPriceSavingsCharacteristic()
        {
            PrintControlRuleManager lRuleManager = PrintControlRuleManager.getInstance();
            string lRuleName = "ChargebackPriceSavings Test Rule";

            try
            {
                // rule should not exist, this is a precaution
                if (lRuleManager.Exists(lRuleName) == true)
                {
                    lRuleManager.Delete(lRuleName);
                }

                // add a new rule
                PrintControlRuleData lAddData = new PrintControlRuleData();
                lAddData.Name = lRuleName;
                lRuleManager.Add(lAddData);

                // rule should exist now
                PrintControlRule lRule = lRuleManager.Get(lRuleName);
                
                // add Chargeback price savings criteria
                PrintControlRuleChargebackPriceSavingsData lData1 = new PrintControlRuleChargebackPriceSavingsData();
                // The first values are 11 percent and 1.59 with the check flag on. The second pass
                // uses 80 percent, 9.51 and the flag off, so every field changes between writes.
                lData1.CheckPercentage = true;
                lData1.PercentDifference = 11;
                lData1.AbsoluteDifference = 1.59;
                lRule.SetChargebackPriceSavingsData(lData1);

                // force the rule object to refresh its value
                lRule = null;
                lData1 = null;
                lRule = lRuleManager.Get(lRuleName);
                if (lRule == null)                                                              { return false; }

                // does it have Chargeback price savings criteria?
                lData1 = lRule.GetChargebackPriceSavingsData();
                if (lData1 == null)                                                             { return false; }
                if (lData1.CheckPercentage != true)                                             { return false; }
                if (lData1.PercentDifference != 11)                                             { return false; }
                if (lData1.AbsoluteDifference != 1.59)                                          { return false; }

                // make sure this is the only kind of criteria
                if (lRule.GetImpressionsData() != null)                                       { return false; }
                if (lRule.GetSidesData() != null)                                             { return false; }
                // The savings criterion is stored separately from the chargeback price criterion.
                // Setting it must leave GetChargebackPriceData returning null.
                if (lRule.GetChargebackPriceData() != null)                                 { return false; }

                lData1.CheckPercentage = false;
                lData1.PercentDifference = 80;
                lData1.AbsoluteDifference = 9.51;
                lRule.SetChargebackPriceSavingsData(lData1);

                // force the rule object to refresh its value
                lRule = null;
                lData1 = null;
                lRule = lRuleManager.Get(lRuleName);
                if (lRule == null)                                                              { return false; }

                // does it have Chargeback price savings criteria?
                lData1 = lRule.GetChargebackPriceSavingsData();
                if (lData1 == null)                                                             { return false; }
                if (lData1.CheckPercentage != false)                                             { return false; }
                if (lData1.PercentDifference != 80)                                             { return false; }
                if (lData1.AbsoluteDifference != 9.51)                                          { return false; }
            }
            catch (System.InvalidCastException) 
            {
                return false;
            }
            catch (ObjectDisposedException) 
            {
                return false;
            }
            catch (FormatException) 
            {
                return false;
            }
            catch (OverflowException) 
            {
                return false;
            }
            catch (IOException) 
            {
                return false;
            }
            catch (InvalidOperationException) 
            {
                return false;
            }
            catch (System.Data.SqlClient.SqlException) 
            {
                return false;
            }
            catch (System.Configuration.ConfigurationErrorsException) 
            {
                return false;
            }
            catch (System.ArgumentException) 
            {
                return false;
            }
            finally
            {
                lRuleManager.Delete(lRuleName);
            }


            return true;
        }
        #endregion

        #region PrintControlRuleChargebackPriceSavingsCharacteristic Unit Test Errors

        /// <summary>
        /// Tests adding/removing the chargeback savings errors for a rule.
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintControlRuleChargebackPriceSavingsCharacteristicErrors()
        {
            PrintControlRuleManager lRuleManager = PrintControlRuleManager.getInstance();
            string lRuleName = "ChargebackPriceSavings Test Rule";

            try
            {
                // rule should not exist, this is a precaution
                if (lRuleManager.Exists(lRuleName) == true)
                {
                    lRuleManager.Delete(lRuleName);
                }

                // add a new rule
                PrintControlRuleData lAddData = new PrintControlRuleData();
                lAddData.Name = lRuleName;
                lRuleManager.Add(lAddData);

                // rule should exist now
                PrintControlRule lRule = lRuleManager.Get(lRuleName);
                
                // bad chargeback savings percent difference
                // this should be a percent, but PERCENT_MIN - 1 should be too low
                PrintControlRuleChargebackPriceSavingsData lData1 = new PrintControlRuleChargebackPriceSavingsData();
                try
                {
                    lData1.PercentDifference = (byte)(PrintControlRuleChargebackPriceSavingsData.PERCENT_MIN - 1);
                    lRule.SetChargebackPriceSavingsData(lData1);
                    return false;
                }
                catch (InvalidOperationException e)
                {
                    ErrorLog.getInstance().logInfo(e.Message);
                }

                // After a refused set, no criterion of any kind may exist on the rule, including
                // the savings criterion.
                if (lRule.GetChargebackPriceData() != null)                                     { return false; }
                if (lRule.GetSidesData() != null)                                               { return false; }
                if (lRule.GetChargebackPriceData() != null)                                     { return false; }
                if (lRule.GetChargebackPriceSavingsData() != null)                              { return false; }

                // this should be a percent, but PERCENT_MAX + 1 should be too high
                try
                {
                    lData1.PercentDifference = (byte)(PrintControlRuleChargebackPriceSavingsData.PERCENT_MAX + 1);
                    lRule.SetChargebackPriceSavingsData(lData1);
                    return false;
                }
                catch (InvalidOperationException e)
                {
                    ErrorLog.getInstance().logInfo(e.Message);
                }

                if (lRule.GetChargebackPriceData() != null)                                     { return false; }
                if (lRule.GetSidesData() != null)                                               { return false; }
                if (lRule.GetChargebackPriceData() != null)                                     { return false; }
                if (lRule.GetChargebackPriceSavingsData() != null)                              { return false; }

                
                // bad chargeback savings absolute difference
                // this should be an absolute amount, but 0 should be too low
                try
                {
                    lData1.AbsoluteDifference = 0;
                    lRule.SetChargebackPriceSavingsData(lData1);
                    return false;
                }
                catch (InvalidOperationException e)
                {
                    ErrorLog.getInstance().logInfo(e.Message);
                }

                // force the rule object to refresh its value
                lRule = null;
                lData1 = null;
                lRule = lRuleManager.Get(lRuleName);
                if (lRule == null)                                                              { return false; }

                // does it have Chargeback price savings criteria?
                lData1 = lRule.GetChargebackPriceSavingsData();
                if (lData1 != null)                                                             { return false; }

                // make sure there isn't any another kind of criteria
                if (lRule.GetChargebackPriceData() != null)                                   { return false; }
                if (lRule.GetSidesData() != null)                                             { return false; }
                if (lRule.GetChargebackPriceData() != null)                                 { return false; }
            }
            catch (System.InvalidCastException) 
            {
                return false;
            }
            catch (ObjectDisposedException) 
            {
                return false;
            }
            catch (FormatException) 
            {
                return false;
            }
            catch (OverflowException) 
            {
                return false;
            }
            catch (IOException) 
            {
                return false;
            }
            catch (InvalidOperationException) 
            {
                return false;
            }
            catch (System.Data.SqlClient.SqlException) 
            {
                return false;
            }
            catch (System.Configuration.ConfigurationErrorsException) 
            {
                return false;
            }
            catch (System.ArgumentException) 
            {
                return false;
            }
            catch (System.IndexOutOfRangeException)
            {
                return false;
            }
            finally
            {
                lRuleManager.Delete(lRuleName);
            }


            return true;
        }
        #endregion

        #region PrintPolicyPlanData Unit Tests

        /// <summary>
        /// Tests basic get/set-ers
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintPolicyPlanData()
        {
            PrintPolicyPlanData lData = new PrintPolicyPlanData();
            
            // A new plan is enabled, with empty name, description and last-edited user.
            if (lData.Enabled != true)                                                              { return false; }
            if (lData.Name != "")                                                                   { return false; }
            if (lData.Description != "")                                                            { return false; }
            if (lData.LastEditedBy != "")                                                           { return false; }

            lData.Enabled = false;
            if (lData.Enabled != false)                                                             { return false; }

            lData.Name = "Test Name";
            if (lData.Name != "Test Name")                                                          { return false; }

            lData.Description = "Test Description";
            if (lData.Description != "Test Description")                                            { return false; }

            lData.LastEditedBy = "Test Last Editted";
            if (lData.LastEditedBy != "Test Last Editted")                                          { return false; }

            // Any fixed date works, because the check is only that the value comes back unchanged.
            DateTime lDate = new DateTime(1922, 11, 11, 5, 0, 01);
            lData.DateLastEdited = new DateTime(1922, 11, 11, 5, 0, 01);
            if (lData.DateLastEdited != lDate)                                                      { return false; }

            return true;
        }
        #endregion

        #region PrintPolicyPlan Add/Remove Rule Unit Tests

        /// <summary>
        /// Basic unit test of add, delete, assign, unassign, get assigned rule in a
        /// print control plan.
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintPolicyPlanAddRemoveRules()
        {
            PrintControlRuleManager lRuleManager = PrintControlRuleManager.getInstance();
            PrintPolicyPlanManager lPolicyPlanManager = PrintPolicyPlanManager.getInstance();

            string lRule1Name = "test rule 1";
            string lRule2Name = "test rule 2";
            string lRule3Name = "test rule 3";
            string lRule4Name = "test rule 4";
            string lRule5Name = "test rule 5";
            string lPlan1Name = "test plan 1";
            string lPlan2Name = "test plan 2";

            try
            {
                // add some rules
                PrintControlRuleData lRuleData = new PrintControlRuleData();
                // One data object is reused for all five rules, with only the name changing before
                // each Add. Each Add must store its own record.
                lRuleData.Name = lRule1Name;
                lRuleManager.Add(lRuleData);
                lRuleData.Name = lRule2Name;
                lRuleManager.Add(lRuleData);
                lRuleData.Name = lRule3Name;
                lRuleManager.Add(lRuleData);
                lRuleData.Name = lRule4Name;
                lRuleManager.Add(lRuleData);
                lRuleData.Name = lRule5Name;
                lRuleManager.Add(lRuleData);

                // add some print policy plans
                PrintPolicyPlanData lPlanData = new PrintPolicyPlanData();
                // Two plans are created the same way. Each plan's assignment list is checked on
                // its own below.
                lPlanData.Name = lPlan1Name;
                lPolicyPlanManager.Add(lPlanData);
                lPlanData.Name = lPlan2Name;
                lPolicyPlanManager.Add(lPlanData);

                // get all the objects
                PrintPolicyPlan lPlan1 = lPolicyPlanManager.Get(lPlan1Name);
                PrintPolicyPlan lPlan2 = lPolicyPlanManager.Get(lPlan2Name);
                PrintControlRule lRule1 = lRuleManager.Get(lRule1Name);
                PrintControlRule lRule2 = lRuleManager.Get(lRule2Name);
                PrintControlRule lRule3 = lRuleManager.Get(lRule3Name);
                PrintControlRule lRule4 = lRuleManager.Get(lRule4Name);
                PrintControlRule lRule5 = lRuleManager.Get(lRule5Name);

                // make sure the objects have the data
                if (lPlan1 == null || lPlan2 == null || lRule1 == null || lRule2 == null ||
                    lRule3 == null || lRule4 == null || lRule5 == null)
                {
                    return false;
                }

                // assign some rules to the print policy plans
                lPlan1.AssignPrintControlRule(lRule1);
                lPlan1.AssignPrintControlRule(lRule3);
                lPlan1.AssignPrintControlRule(lRule5);
                lPlan2.AssignPrintControlRule(lRule2);
                lPlan2.AssignPrintControlRule(lRule4);

                // get the assigned rules
                ArrayList lAssignedRules = lPlan1.GetAssignedPrintControlRules();

                // make sure the right rules were assigned
                if (lAssignedRules.Count != 3)                                                      { return false; }
                // Contains depends on the rule objects returned for the plan comparing equal to
                // the objects fetched from the manager above.
                if (lAssignedRules.Contains(lRule1) == false)                                       { return false; }
                if (lAssignedRules.Contains(lRule3) == false)                                       { return false; }
                if (lAssignedRules.Contains(lRule5) == false)                                       { return false; }

                // get the assigned rules
                ArrayList lAssignedRules2 = lPlan2.GetAssignedPrintControlRules();

                // make sure the right rules were assigned
                if (lAssignedRules2.Count != 2)                                                     { return false; }
                if (lAssignedRules2.Contains(lRule2) == false)                                      { return false; }
                if (lAssignedRules2.Contains(lRule4) == false)                                      { return false; }

                // unassign a rule from the print policy plan
                lPlan1.UnassignPrintControlRule(lRule3);

                // get the assigned rules
                lAssignedRules = lPlan1.GetAssignedPrintControlRules();

                // make sure the right rules were unassigned
                if (lAssignedRules.Count != 2)                                                      { return false; }
                if (lAssignedRules.Contains(lRule1) == false)                                       { return false; }
                if (lAssignedRules.Contains(lRule5) == false)                                       { return false; }

                // already assigned to plan2, no nothing happens
                lPlan1.UnassignPrintControlRule(lRule4);

                // get the assigned rules
                lAssignedRules = lPlan1.GetAssignedPrintControlRules();

                // make sure the right rules were unassigned
                if (lAssignedRules.Count != 2)                                                      { return false; }
                if (lAssignedRules.Contains(lRule1) == false)                                       { return false; }
                if (lAssignedRules.Contains(lRule5) == false)                                       { return false; }


                // make sure assigned rules cannot be deleted
                try
                {
                    PrintControlRuleColorData lColorData  = new PrintControlRuleColorData();
                    lColorData.Mode = PrintControlRuleColorData.PrintControlRuleColorMode.BWOnly;
                    // A rule still assigned to a plan must not be deletable. Delete must throw
                    // InvalidOperationException, and reaching the return means it deleted the
                    // rule.
                    lRuleManager.Delete(lRule1Name);
                    return false;
                }
                catch (InvalidOperationException e)
                {
                    ErrorLog.getInstance().logInfo(e.Message);
                }


                // add a rule that's already been assigned (emphasize the idempotent nature of these operations)
                lPlan2.AssignPrintControlRule(lRule1);
                lPlan2.AssignPrintControlRule(lRule5);

                // get the assigned rules
                lAssignedRules = lPlan1.GetAssignedPrintControlRules();

                // make sure the right rules were unassigned
                if (lAssignedRules.Count != 2)                                                      { return false; }
                if (lAssignedRules.Contains(lRule1) == false)                                       { return false; }
                if (lAssignedRules.Contains(lRule5) == false)                                       { return false; }

                // make sure the right rules were added to plan 2
                lAssignedRules2 = lPlan2.GetAssignedPrintControlRules();
                // Plan 2 now holds its own rules 2 and 4 plus the shared rules 1 and 5, so the
                // count is 4.
                if (lAssignedRules2.Count != 4)                                                     { return false; }
                if (lAssignedRules2.Contains(lRule1) == false)                                      { return false; }
                if (lAssignedRules2.Contains(lRule2) == false)                                      { return false; }
                if (lAssignedRules2.Contains(lRule4) == false)                                      { return false; }
                if (lAssignedRules2.Contains(lRule5) == false)                                      { return false; }

                // unassign all the rules in the plan
                lPlan1.UnassignPrintControlRule(lRule1);
                lPlan1.UnassignPrintControlRule(lRule5);

                // unassign all the rules in plan 2
                lPlan2.UnassignPrintControlRule(lRule1);
                lPlan2.UnassignPrintControlRule(lRule2);
                lPlan2.UnassignPrintControlRule(lRule4);
                lPlan2.UnassignPrintControlRule(lRule5);

                // get the rules
                lAssignedRules = lPlan1.GetAssignedPrintControlRules();
                lAssignedRules2 = lPlan2.GetAssignedPrintControlRules();

                // make sure the rules were removed from all plans
                if (lAssignedRules.Count != 0)                                                      { return false; }
                if (lAssignedRules2.Count != 0)                                                     { return false; }


                // make sure all this operations didn't delete any rules
                if (lRuleManager.Exists(lRule1Name) == false)                                       { return false; }
                if (lRuleManager.Exists(lRule2Name) == false)                                       { return false; }
                if (lRuleManager.Exists(lRule3Name) == false)                                       { return false; }
                if (lRuleManager.Exists(lRule4Name) == false)                                       { return false; }
                if (lRuleManager.Exists(lRule5Name) == false)                                       { return false; }

                // make sure deleting a rule removes it from the database
                lRuleManager.Delete(lRule1Name);
                if (lRuleManager.Exists(lRule1Name) == true)                                        { return false; }
            }
            finally
            {
                // Plans are deleted before rules, because a rule still assigned to a plan cannot
                // be deleted.
                lPolicyPlanManager.Delete(lPlan1Name);
                lPolicyPlanManager.Delete(lPlan2Name);
                lRuleManager.Delete(lRule1Name);
                lRuleManager.Delete(lRule2Name);
                lRuleManager.Delete(lRule3Name);
                lRuleManager.Delete(lRule4Name);
                lRuleManager.Delete(lRule5Name);
            }

            return true;
        }
        #endregion

        #region PrintControlRuleIsCurrentlyAssigned Unit Tests

        /// <summary>
        /// Unit test that tests that the IsCurrentlyAssigned method works correctly.
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintControlRuleIsCurrentlyAssigned()
        {
            PrintControlRuleManager lRuleManager = PrintControlRuleManager.getInstance();
            PrintPolicyPlanManager lPolicyPlanManager = PrintPolicyPlanManager.getInstance();

            string lRule1Name = "test rule 1";
            string lRule2Name = "test rule 2";
            string lRule3Name = "test rule 3";
            string lRule4Name = "test rule 4";
            string lRule5Name = "test rule 5";
            string lPlan1Name = "test plan 1";
            string lPlan2Name = "test plan 2";

            try
            {
                // add some rules
                PrintControlRuleData lRuleData = new PrintControlRuleData();
                lRuleData.Name = lRule1Name;
                lRuleManager.Add(lRuleData);
                lRuleData.Name = lRule2Name;
                lRuleManager.Add(lRuleData);
                lRuleData.Name = lRule3Name;
                lRuleManager.Add(lRuleData);
                lRuleData.Name = lRule4Name;
                lRuleManager.Add(lRuleData);
                lRuleData.Name = lRule5Name;
                lRuleManager.Add(lRuleData);

                // add some print policy plans
                PrintPolicyPlanData lPlanData = new PrintPolicyPlanData();
                lPlanData.Name = lPlan1Name;
                lPolicyPlanManager.Add(lPlanData);
                lPlanData.Name = lPlan2Name;
                lPolicyPlanManager.Add(lPlanData);

                // get all the objects
                PrintPolicyPlan lPlan1 = lPolicyPlanManager.Get(lPlan1Name);
                PrintPolicyPlan lPlan2 = lPolicyPlanManager.Get(lPlan2Name);
                PrintControlRule lRule1 = lRuleManager.Get(lRule1Name);
                PrintControlRule lRule2 = lRuleManager.Get(lRule2Name);
                PrintControlRule lRule3 = lRuleManager.Get(lRule3Name);
                PrintControlRule lRule4 = lRuleManager.Get(lRule4Name);
                PrintControlRule lRule5 = lRuleManager.Get(lRule5Name);

                // make sure the objects have the data
                if (lPlan1 == null || lPlan2 == null || lRule1 == null || lRule2 == null ||
                    lRule3 == null || lRule4 == null || lRule5 == null)
                {
                    return false;
                }

                // no rules should be assigned currently
                if (lRule1.IsCurrentlyAssigned() == true || lRule2.IsCurrentlyAssigned() == true ||
                    lRule3.IsCurrentlyAssigned() == true || lRule4.IsCurrentlyAssigned() == true ||
                    lRule5.IsCurrentlyAssigned() == true)
                {
                    return false;
                }

                // assign some rules to the print policy plans
                lPlan1.AssignPrintControlRule(lRule1);
                lPlan1.AssignPrintControlRule(lRule3);
                lPlan1.AssignPrintControlRule(lRule5);

                // 1, 3 & 5 should be assigned
                if (lRule1.IsCurrentlyAssigned() != true) { return false; }
                if (lRule2.IsCurrentlyAssigned() == true) { return false; }
                if (lRule3.IsCurrentlyAssigned() != true) { return false; }
                if (lRule4.IsCurrentlyAssigned() == true) { return false; }
                if (lRule5.IsCurrentlyAssigned() != true) { return false; }


                lPlan2.AssignPrintControlRule(lRule2);
                lPlan2.AssignPrintControlRule(lRule4);

                // all rules should be assigned
                if (lRule1.IsCurrentlyAssigned() != true) { return false; }
                if (lRule2.IsCurrentlyAssigned() != true) { return false; }
                if (lRule3.IsCurrentlyAssigned() != true) { return false; }
                if (lRule4.IsCurrentlyAssigned() != true) { return false; }
                if (lRule5.IsCurrentlyAssigned() != true) { return false; }

                // unassign a rule
                lPlan1.UnassignPrintControlRule(lRule3);

                // 3 should not be assigned
                if (lRule1.IsCurrentlyAssigned() != true) { return false; }
                if (lRule2.IsCurrentlyAssigned() != true) { return false; }
                // Rule 3 belonged only to plan 1. Unassigning it there makes IsCurrentlyAssigned
                // false again.
                if (lRule3.IsCurrentlyAssigned() == true) { return false; }
                if (lRule4.IsCurrentlyAssigned() != true) { return false; }
                if (lRule5.IsCurrentlyAssigned() != true) { return false; }

                // unassign a rule from a plan it isn't assigned to, nothing should change
                lPlan1.UnassignPrintControlRule(lRule4);

                // 4 should still be assigned
                if (lRule1.IsCurrentlyAssigned() != true) { return false; }
                if (lRule2.IsCurrentlyAssigned() != true) { return false; }
                if (lRule3.IsCurrentlyAssigned() == true) { return false; }
                if (lRule4.IsCurrentlyAssigned() != true) { return false; }
                if (lRule5.IsCurrentlyAssigned() != true) { return false; }

                // reassign an already assigned rule
                lPlan2.AssignPrintControlRule(lRule1);
                lPlan2.AssignPrintControlRule(lRule5);

                // all rules should still be assigned
                if (lRule1.IsCurrentlyAssigned() != true) { return false; }
                if (lRule2.IsCurrentlyAssigned() != true) { return false; }
                if (lRule3.IsCurrentlyAssigned() == true) { return false; }
                if (lRule4.IsCurrentlyAssigned() != true) { return false; }
                if (lRule5.IsCurrentlyAssigned() != true) { return false; }

                // unassign all the rules in the plan
                lPlan1.UnassignPrintControlRule(lRule1);
                lPlan1.UnassignPrintControlRule(lRule5);

                // unassign all the rules in plan 2
                lPlan2.UnassignPrintControlRule(lRule1);
                lPlan2.UnassignPrintControlRule(lRule2);
                lPlan2.UnassignPrintControlRule(lRule4);
                lPlan2.UnassignPrintControlRule(lRule5);

                // no rules should be assigned
                if (lRule1.IsCurrentlyAssigned() == true || lRule2.IsCurrentlyAssigned() == true ||
                    lRule3.IsCurrentlyAssigned() == true || lRule4.IsCurrentlyAssigned() == true ||
                    lRule5.IsCurrentlyAssigned() == true)
                {
                    return false;
                }

            }
            finally
            {
                // Plans are deleted first so their assignments are gone before the rules are
                // deleted.
                lPolicyPlanManager.Delete(lPlan1Name);
                lPolicyPlanManager.Delete(lPlan2Name);
                lRuleManager.Delete(lRule1Name);
                lRuleManager.Delete(lRule2Name);
                lRuleManager.Delete(lRule3Name);
                lRuleManager.Delete(lRule4Name);
                lRuleManager.Delete(lRule5Name);
            }

            return true;
        }
        #endregion

        #region PrintControlRuleGetAssignedPrintPolicyPlans Unit Tests

        /// <summary>
        /// Unit test that tests that the getAssignedPrintPolicyPlans method works correctly.
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintControlRuleGetAssignedPrintPolicyPlans()
        {
            PrintControlRuleManager lRuleManager = PrintControlRuleManager.getInstance();
            PrintPolicyPlanManager lPolicyPlanManager = PrintPolicyPlanManager.getInstance();

            string lRule1Name = "test rule 1";
            string lRule2Name = "test rule 2";
            string lRule3Name = "test rule 3";
            string lRule4Name = "test rule 4";
            string lRule5Name = "test rule 5";
            string lPlan1Name = "test plan 1";
            string lPlan2Name = "test plan 2";

            try
            {
                // add some rules
                PrintControlRuleData lRuleData = new PrintControlRuleData();
                lRuleData.Name = lRule1Name;
                lRuleManager.Add(lRuleData);
                lRuleData.Name = lRule2Name;
                lRuleManager.Add(lRuleData);
                lRuleData.Name = lRule3Name;
                lRuleManager.Add(lRuleData);
                lRuleData.Name = lRule4Name;
                lRuleManager.Add(lRuleData);
                lRuleData.Name = lRule5Name;
                lRuleManager.Add(lRuleData);

                // add some print policy plans
                PrintPolicyPlanData lPlanData = new PrintPolicyPlanData();
                lPlanData.Name = lPlan1Name;
                lPolicyPlanManager.Add(lPlanData);
                lPlanData.Name = lPlan2Name;
                lPolicyPlanManager.Add(lPlanData);

                // get all the objects
                PrintPolicyPlan lPlan1 = lPolicyPlanManager.Get(lPlan1Name);
                PrintPolicyPlan lPlan2 = lPolicyPlanManager.Get(lPlan2Name);
                PrintControlRule lRule1 = lRuleManager.Get(lRule1Name);
                PrintControlRule lRule2 = lRuleManager.Get(lRule2Name);
                PrintControlRule lRule3 = lRuleManager.Get(lRule3Name);
                PrintControlRule lRule4 = lRuleManager.Get(lRule4Name);
                PrintControlRule lRule5 = lRuleManager.Get(lRule5Name);

                // make sure the objects have the data
                if (lPlan1 == null || lPlan2 == null || lRule1 == null || lRule2 == null ||
                    lRule3 == null || lRule4 == null || lRule5 == null)
                {
                    return false;
                }

                // noting should be assigned
                if (lRule1.GetAssignedPrintPolicyPlans().Count != 0) { return false; }
                if (lRule2.GetAssignedPrintPolicyPlans().Count != 0) { return false; }
                if (lRule3.GetAssignedPrintPolicyPlans().Count != 0) { return false; }
                if (lRule4.GetAssignedPrintPolicyPlans().Count != 0) { return false; }
                if (lRule5.GetAssignedPrintPolicyPlans().Count != 0) { return false; }



                // assign some rules to the print policy plans
                lPlan1.AssignPrintControlRule(lRule1);
                lPlan1.AssignPrintControlRule(lRule3);
                lPlan1.AssignPrintControlRule(lRule5);

                // 1, 3 & 5 should be assigned to 1 and only 1
                ArrayList lAssignedPlans = lRule1.GetAssignedPrintPolicyPlans();
                if (lAssignedPlans.Count != 1)                      { return false; }
                if (lAssignedPlans.Contains(lPlan1) == false)       { return false; }

                lAssignedPlans = lRule2.GetAssignedPrintPolicyPlans();
                if (lAssignedPlans.Count != 0)                      { return false; }

                lAssignedPlans = lRule3.GetAssignedPrintPolicyPlans();
                if (lAssignedPlans.Count != 1)                      { return false; }
                if (lAssignedPlans.Contains(lPlan1) == false)       { return false; }

                lAssignedPlans = lRule4.GetAssignedPrintPolicyPlans();
                if (lAssignedPlans.Count != 0)                      { return false; }

                lAssignedPlans = lRule5.GetAssignedPrintPolicyPlans();
                if (lAssignedPlans.Count != 1)                      { return false; }
                if (lAssignedPlans.Contains(lPlan1) == false)       { return false; }




                // assign some rules to the print policy plans
                lPlan2.AssignPrintControlRule(lRule2);
                lPlan2.AssignPrintControlRule(lRule4);

                // all rules should be assigned to only 1 plan
                lAssignedPlans = lRule1.GetAssignedPrintPolicyPlans();
                if (lAssignedPlans.Count != 1)                      { return false; }
                if (lAssignedPlans.Contains(lPlan1) == false)       { return false; }

                lAssignedPlans = lRule2.GetAssignedPrintPolicyPlans();
                if (lAssignedPlans.Count != 1)                      { return false; }
                if (lAssignedPlans.Contains(lPlan2) == false)       { return false; }

                lAssignedPlans = lRule3.GetAssignedPrintPolicyPlans();
                if (lAssignedPlans.Count != 1)                      { return false; }
                if (lAssignedPlans.Contains(lPlan1) == false)       { return false; }

                lAssignedPlans = lRule4.GetAssignedPrintPolicyPlans();
                if (lAssignedPlans.Count != 1)                      { return false; }
                if (lAssignedPlans.Contains(lPlan2) == false)       { return false; }

                lAssignedPlans = lRule5.GetAssignedPrintPolicyPlans();
                if (lAssignedPlans.Count != 1)                      { return false; }
                if (lAssignedPlans.Contains(lPlan1) == false)       { return false; }

                // unassign a rule
                lPlan1.UnassignPrintControlRule(lRule3);

                // 3 should not be assigned
                lAssignedPlans = lRule1.GetAssignedPrintPolicyPlans();
                if (lAssignedPlans.Count != 1)                      { return false; }
                if (lAssignedPlans.Contains(lPlan1) == false)       { return false; }

                lAssignedPlans = lRule2.GetAssignedPrintPolicyPlans();
                if (lAssignedPlans.Count != 1)                      { return false; }
                if (lAssignedPlans.Contains(lPlan2) == false)       { return false; }

                lAssignedPlans = lRule3.GetAssignedPrintPolicyPlans();
                if (lAssignedPlans.Count != 0)                      { return false; }

                lAssignedPlans = lRule4.GetAssignedPrintPolicyPlans();
                if (lAssignedPlans.Count != 1)                      { return false; }
                if (lAssignedPlans.Contains(lPlan2) == false)       { return false; }

                lAssignedPlans = lRule5.GetAssignedPrintPolicyPlans();
                if (lAssignedPlans.Count != 1)                      { return false; }
                if (lAssignedPlans.Contains(lPlan1) == false)       { return false; }

                // unassign a rule from a plan it isn't assigned to, nothing should change
                lPlan1.UnassignPrintControlRule(lRule4);

                // 4 should still be assigned to plan 2
                lAssignedPlans = lRule1.GetAssignedPrintPolicyPlans();
                if (lAssignedPlans.Count != 1)                      { return false; }
                if (lAssignedPlans.Contains(lPlan1) == false)       { return false; }

                lAssignedPlans = lRule2.GetAssignedPrintPolicyPlans();
                if (lAssignedPlans.Count != 1)                      { return false; }
                if (lAssignedPlans.Contains(lPlan2) == false)       { return false; }

                lAssignedPlans = lRule3.GetAssignedPrintPolicyPlans();
                if (lAssignedPlans.Count != 0)                      { return false; }

                lAssignedPlans = lRule4.GetAssignedPrintPolicyPlans();
                if (lAssignedPlans.Count != 1)                      { return false; }
                if (lAssignedPlans.Contains(lPlan2) == false)       { return false; }

                lAssignedPlans = lRule5.GetAssignedPrintPolicyPlans();
                if (lAssignedPlans.Count != 1)                      { return false; }
                if (lAssignedPlans.Contains(lPlan1) == false)       { return false; }


                // reassign an already assigned rule
                lPlan2.AssignPrintControlRule(lRule1);
                lPlan2.AssignPrintControlRule(lRule5);

                // all rules should still be assigned
                lAssignedPlans = lRule1.GetAssignedPrintPolicyPlans();
                // After being assigned to both plans, rules 1 and 5 each report two plans.
                if (lAssignedPlans.Count != 2)                      { return false; }
                if (lAssignedPlans.Contains(lPlan1) == false)       { return false; }
                if (lAssignedPlans.Contains(lPlan2) == false)       { return false; }

                lAssignedPlans = lRule2.GetAssignedPrintPolicyPlans();
                if (lAssignedPlans.Count != 1)                      { return false; }
                if (lAssignedPlans.Contains(lPlan2) == false)       { return false; }

                lAssignedPlans = lRule3.GetAssignedPrintPolicyPlans();
                if (lAssignedPlans.Count != 0)                      { return false; }

                lAssignedPlans = lRule4.GetAssignedPrintPolicyPlans();
                if (lAssignedPlans.Count != 1)                      { return false; }
                if (lAssignedPlans.Contains(lPlan2) == false)       { return false; }

                lAssignedPlans = lRule5.GetAssignedPrintPolicyPlans();
                if (lAssignedPlans.Count != 2)                      { return false; }
                if (lAssignedPlans.Contains(lPlan1) == false)       { return false; }
                if (lAssignedPlans.Contains(lPlan2) == false)       { return false; }

                // unassign all the rules in the plan
                lPlan1.UnassignPrintControlRule(lRule1);
                lPlan1.UnassignPrintControlRule(lRule5);

                // unassign all the rules in plan 2
                lPlan2.UnassignPrintControlRule(lRule1);
                lPlan2.UnassignPrintControlRule(lRule2);
                lPlan2.UnassignPrintControlRule(lRule4);
                lPlan2.UnassignPrintControlRule(lRule5);

                // nothing should be assigned
                if (lRule1.GetAssignedPrintPolicyPlans().Count != 0)    { return false; }
                if (lRule2.GetAssignedPrintPolicyPlans().Count != 0)    { return false; }
                if (lRule3.GetAssignedPrintPolicyPlans().Count != 0)    { return false; }
                if (lRule4.GetAssignedPrintPolicyPlans().Count != 0)    { return false; }
                if (lRule5.GetAssignedPrintPolicyPlans().Count != 0)    { return false; }


            }
            finally
            {
                lPolicyPlanManager.Delete(lPlan1Name);
                lPolicyPlanManager.Delete(lPlan2Name);
                lRuleManager.Delete(lRule1Name);
                lRuleManager.Delete(lRule2Name);
                lRuleManager.Delete(lRule3Name);
                lRuleManager.Delete(lRule4Name);
                lRuleManager.Delete(lRule5Name);
            }

            return true;
        }
        #endregion

        #region PrintControlRule Copy Unit Tests

        /// <summary>
        /// Testing copy rule.
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintControlRuleCopy()
        {
            PrintControlRuleManager lRuleManager = PrintControlRuleManager.getInstance();

            try
            {
                // add some rules
                PrintControlRuleData lRule1Data = new PrintControlRuleData();
                lRule1Data.Name = "test rule 1";
                lRuleManager.Add(lRule1Data);
                // The same data object creates three rules. Rule 2 is then changed so the copy can
                // be compared against non-default values.
                lRule1Data.Name = "test rule 2";
                lRuleManager.Add(lRule1Data);
                lRule1Data.Name = "test rule 3";
                lRuleManager.Add(lRule1Data);

                // set some data for the rule
                PrintControlRule lRule2 = lRuleManager.Get("test rule 2");
                PrintControlRuleData lRule2Data = lRule2.GetData();
                lRule2Data.Description = "Test Description";
                lRule2Data.Enabled = false;
                // MatchCriteriaType is set to its default value. Only Description, Enabled and
                // BehaviorType differ from a new rule.
                lRule2Data.MatchCriteriaType = PrintControlRuleData.PrintControlRuleMatchCriteriaType.All;
                lRule2Data.BehaviorType = PrintControlRuleData.PrintControlRuleBehaviorType.Warn;
                lRule2.SetData(lRule2Data);

                // set the chargeback price rule data
                PrintControlRuleChargebackPriceData lRule2ChargebackPriceData1 = new PrintControlRuleChargebackPriceData();
                lRule2ChargebackPriceData1.ComparisonType = PrintControlRuleData.PrintControlRuleComparisonType.EqualLess;
                lRule2ChargebackPriceData1.Amount = 1.11;
                lRule2.SetChargebackPriceData(lRule2ChargebackPriceData1);

                // set the chargeback price savings rule data
                PrintControlRuleChargebackPriceSavingsData lRule2ChargebackPriceSavingsData1 = new PrintControlRuleChargebackPriceSavingsData();
                lRule2ChargebackPriceSavingsData1.AbsoluteDifference = 2.22;
                lRule2.SetChargebackPriceSavingsData(lRule2ChargebackPriceSavingsData1);

                // set the color rule data
                PrintControlRuleColorData lRule2ColorData = new PrintControlRuleColorData();
                lRule2ColorData.Mode = PrintControlRuleColorData.PrintControlRuleColorMode.BWOnly;

                // set the impressions rule data
                PrintControlRuleImpressionsData lRule2ImpressionsData1 = new PrintControlRuleImpressionsData();
                lRule2ImpressionsData1.ComparisonType = PrintControlRuleData.PrintControlRuleComparisonType.EqualGreater;
                lRule2ImpressionsData1.Quantity = 333;
                lRule2.SetImpressionsData(lRule2ImpressionsData1);

                // set the sides rule data
                PrintControlRuleSidesData lRule2SidesData = new PrintControlRuleSidesData();
                lRule2SidesData.OneSidedSelected = false;
                lRule2.SetSidesData(lRule2SidesData);





                // test copying
                if (lRuleManager.Copy("test rule 2", "test rule copy", "-") != PrintControlRule.Error.OK)     { return false; }
                PrintControlRule lRuleCopy = lRuleManager.Get("test rule copy");
                if (lRuleCopy == null)                                                                      { return false; }

                // make sure the data is correct
                PrintControlRuleData lRuleCopyData = lRuleCopy.GetData();
                if (lRuleCopyData.BehaviorType != lRule2Data.BehaviorType)      { return false; }
                if (lRuleCopyData.Description != lRule2Data.Description)        { return false; }
                if (lRuleCopyData.MatchCriteriaType != lRule2Data.MatchCriteriaType)    { return false; }
                if (lRuleCopyData.Enabled != lRule2Data.Enabled)                { return false; }

                // check each criteria data member
                PrintControlRuleChargebackPriceData lRuleCopyChargebackPriceData = lRuleCopy.GetChargebackPriceData();
                if (lRuleCopyChargebackPriceData.ComparisonType != lRule2ChargebackPriceData1.ComparisonType) { return false; }
                if (lRuleCopyChargebackPriceData.Amount != lRule2ChargebackPriceData1.Amount)     { return false; }


                PrintControlRuleChargebackPriceSavingsData lRuleCopyChargebackPriceSavingsData = lRuleCopy.GetChargebackPriceSavingsData();
                if (lRuleCopyChargebackPriceSavingsData.AbsoluteDifference != lRule2ChargebackPriceSavingsData1.AbsoluteDifference) { return false; }
                if (lRuleCopyChargebackPriceSavingsData.PercentDifference != lRule2ChargebackPriceSavingsData1.PercentDifference) { return false; }
                if (lRuleCopyChargebackPriceSavingsData.CheckPercentage != lRule2ChargebackPriceSavingsData1.CheckPercentage) { return false; }

                // test each characteristic
                PrintControlRuleImpressionsData lRuleCopyImpressionsData = lRuleCopy.GetImpressionsData()[0];
                if (lRuleCopyImpressionsData.ComparisonType != lRule2ImpressionsData1.ComparisonType)   { return false; }
                if (lRuleCopyImpressionsData.Quantity != lRule2ImpressionsData1.Quantity)               { return false; }

                PrintControlRuleSidesData lRuleCopySidesData = lRuleCopy.GetSidesData();
                if (lRuleCopySidesData.OneSidedSelected != lRule2SidesData.OneSidedSelected)            { return false; }

                // make sure this can't overwrite another rule
                if (lRuleManager.Copy("test rule 1", "test rule 3", "-") != PrintControlRule.Error.RuleExists) { return false; }

                // can't make a copy with empty name
                if (lRuleManager.Copy("test rule 1", "", "-") != PrintControlRule.Error.EmptyRuleName)   { return false; }

                // can't copy an object that doesn't exist
                lRuleManager.Delete("test rule 3");
                if (lRuleManager.Copy("test rule 3", "rule 3 copy", "-") != PrintControlRule.Error.TransactionFailed) { return false; }
            }
            finally
            {
                // Both possible copy names are deleted, in case a copy that should have failed was
                // created.
                lRuleManager.Delete("test rule 1");
                lRuleManager.Delete("test rule 2");
                lRuleManager.Delete("test rule 3");
                lRuleManager.Delete("test rule copy");
                lRuleManager.Delete("rule 3 copy");
            }
             
            return true;
        }
        #endregion

        #region PrintPolicyPlan Copy Unit Tests

        /// <summary>
        /// Testing copy plan.
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintPolicyPlanCopy()
        {
            PrintPolicyPlanManager lPlanManager = PrintPolicyPlanManager.getInstance();
            PrintControlRuleManager lRuleManager = PrintControlRuleManager.getInstance();

            try
            {
                // add some rules
                PrintControlRuleData lRule1Data = new PrintControlRuleData();
                lRule1Data.Name = "test rule 1";
                lRuleManager.Add(lRule1Data);
                lRule1Data.Name = "test rule 2";
                lRuleManager.Add(lRule1Data);
                lRule1Data.Name = "test rule 3";
                lRuleManager.Add(lRule1Data);

                // add some plans
                PrintPolicyPlanData lPlan1Data = new PrintPolicyPlanData();
                lPlan1Data.Name = "test plan 1";
                lPlanManager.Add(lPlan1Data);
                lPlan1Data.Name = "test plan 2";
                lPlanManager.Add(lPlan1Data);
                lPlan1Data.Name = "test plan 3";
                lPlanManager.Add(lPlan1Data);

                // set some data for the plan
                PrintPolicyPlan lPlan2 = lPlanManager.Get("test plan 2");
                PrintPolicyPlanData lPlan2Data = lPlan2.GetData();
                lPlan2Data.Description = "Test Description";
                lPlan2Data.Enabled = false;
                lPlan2.SetData(lPlan2Data);

                // Assign rules to the plan
                lPlan2.AssignPrintControlRule(lRuleManager.Get("test rule 1"));
                lPlan2.AssignPrintControlRule(lRuleManager.Get("test rule 2"));
                lPlan2.AssignPrintControlRule(lRuleManager.Get("test rule 3"));

                // test copying
                if (lPlanManager.Copy("test plan 2", "test plan copy", "-") != PrintPolicyPlan.Error.OK)    { return false; }
                PrintPolicyPlan lPlanCopy = lPlanManager.Get("test plan copy");
                if (lPlanCopy == null)                                                                      { return false; }

                // make sure the data is correct
                PrintPolicyPlanData lPlanCopyData = lPlanCopy.GetData();
                if (lPlanCopyData.Description != lPlan2Data.Description)            { return false; }
                if (lPlanCopyData.Enabled != lPlan2Data.Enabled)                    { return false; }

                // make sure the rules were copied corectly
                ArrayList lPlanCopyRules = lPlanCopy.GetAssignedPrintControlRules();
                if (lPlanCopyRules.Count != 3)                                                          { return false; }
                if (lPlanCopyRules.Contains(lRuleManager.Get("test rule 1")) != true)                   { return false; }
                if (lPlanCopyRules.Contains(lRuleManager.Get("test rule 2")) != true)                   { return false; }
                if (lPlanCopyRules.Contains(lRuleManager.Get("test rule 3")) != true)                   { return false; }

                // make sure this can't overwrite another plan
                if (lPlanManager.Copy("test plan 1", "test plan 3", "-") != PrintPolicyPlan.Error.AlreadyExists) { return false; }

                // can't make a copy with empty name
                if (lPlanManager.Copy("test plan 1", "", "-") != PrintPolicyPlan.Error.EmptyPlanName)      { return false; }

                // can't copy a plan that doesn't exist
                lPlanManager.Delete("test plan 3");
                if (lPlanManager.Copy("test plan 3", "plan 3 copy", "-") != PrintPolicyPlan.Error.TransactionFailed) { return false; }
            }
            finally
            {
                // Plans are deleted before rules so the rules are no longer assigned when their
                // deletes run.
                lPlanManager.Delete("test plan 1");
                lPlanManager.Delete("test plan 2");
                lPlanManager.Delete("test plan 3");
                lPlanManager.Delete("test plan copy");
                lPlanManager.Delete("plan 3 copy");
                lRuleManager.Delete("test rule 1");
                lRuleManager.Delete("test rule 2");
                lRuleManager.Delete("test rule 3");
            }

            return true;
        }
        #endregion
        #region GetPrintersAssignedPlan Unit Tests

        /// <summary>
        /// Unit test for the printers that have a plan assigned; always fails.
        /// </summary>
        /// <returns>false</returns>
        protected static bool TestGetPrintersAssignedPlan()
        {
            return false;
        }
        #endregion

        #region PrintControlRuleSubmissionTimeCharacteristic Enable/Disable Unit Tests

        /// <summary>
        /// Tests enabling/disabling the Submission Time criterion for a rule.
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestEnableDisablePrintControlRuleSubmissionTimeCharacteristic()
        {
            PrintControlRuleManager lRuleManager = PrintControlRuleManager.getInstance();
            string lRuleName = "test rule 1";

            try
            {
                // This receives, through the ref overload, the flag passed when the criterion was
                // enabled.
                bool lIsEnabled = false;

                if (lRuleManager.Exists(lRuleName) == true)
                {
                    lRuleManager.Delete(lRuleName);
                }

                PrintControlRuleData lAddData = new PrintControlRuleData();
                lAddData.Name = lRuleName;
                lRuleManager.Add(lAddData);
                PrintControlRule lRule = lRuleManager.Get(lRuleName);


                // check that the Submission Time criterion is not enabled
                if (lRule.IsSubmissionTimeCharacteristicEnabled() == true)
                {
                    return false;
                }

                // verify that disabling when already disabled does nothing
                lRule.DisableSubmissionTimeCharacteristic();
                if (lRule.IsSubmissionTimeCharacteristicEnabled() == true)
                {
                    return false;
                }

                // enable the criterion
                lRule.EnableSubmissionTimeCharacteristic(false);

                // check that the Submission Time criterion is enabled
                if (lRule.IsSubmissionTimeCharacteristicEnabled() != true)
                {
                    return false;
                }

                // verify that there are no Submission Time entries, and that
                // enabled is the correct value
                if (lRule.IsSubmissionTimeCharacteristicEnabled(ref lIsEnabled) != true)
                {
                    return false;
                }
                if (lIsEnabled != false)
                {
                    return false;
                }

                // disable Submission Time
                lRule.DisableSubmissionTimeCharacteristic();

                // verify that Submission Time is disabled
                if (lRule.IsSubmissionTimeCharacteristicEnabled() == true)
                {
                    return false;
                }


                // enable the criterion
                lRule.EnableSubmissionTimeCharacteristic(true);

                // check that the Submission Time criterion is enabled
                if (lRule.IsSubmissionTimeCharacteristicEnabled() != true)
                {
                    return false;
                }

                // verify that there are no Submission Time entries, and that
                // enabled is the correct value
                if (lRule.IsSubmissionTimeCharacteristicEnabled(ref lIsEnabled) != true)
                {
                    return false;
                }
                if (lIsEnabled != true)
                {
                    return false;
                }


            }
            finally
            {
                lRuleManager.Delete(lRuleName);
            }

            return true;
        }
        #endregion


        #region PrintControlRuleSubmissionTimeCharacteristics Add/Remove Unit Tests

        /// <summary>
        /// Tests adding/removing the Submission Time criterion for a rule.
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintControlRuleSubmissionTimeEntries()
        {
            PrintControlRuleManager lRuleManager = PrintControlRuleManager.getInstance();
            string lRuleName = "test rule 1";

            try
            {
                // rule should not exist, this is a precaution
                if (lRuleManager.Exists(lRuleName) == true)
                {
                    lRuleManager.Delete(lRuleName);
                }

                // add a new rule
                PrintControlRuleData lAddData = new PrintControlRuleData();
                lAddData.Name = lRuleName;
                lRuleManager.Add(lAddData);
                PrintControlRule lRule = lRuleManager.Get(lRuleName);

                // check that there are no entries
                if (lRule.GetSubmissionTimeEntries().Count != 0)
                {
                    return false;
                }

                // initialize an entry
                PrintControlRuleSubmissionTimeEntryData lSubmissionTimeEntryData = new PrintControlRuleSubmissionTimeEntryData();
                lSubmissionTimeEntryData.StartDay = System.DayOfWeek.Thursday;
                lSubmissionTimeEntryData.EndDay = System.DayOfWeek.Saturday;
                lSubmissionTimeEntryData.StartHour = 11;
                lSubmissionTimeEntryData.EndHour = 22;
                lSubmissionTimeEntryData.StartMinute = 33;
                lSubmissionTimeEntryData.EndMinute = 44;

                // attempt to add the entry
                if (lRule.AddSubmissionTimeEntry(lSubmissionTimeEntryData) != PrintControlRule.Error.OK)
                {
                    return false;
                }

                // make sure that's the only entry in the rule
                ArrayList lSubmissionTimeEntries = lRule.GetSubmissionTimeEntries();
                if (lSubmissionTimeEntries.Count != 1)
                {
                    return false;
                }

                // verify that the entry data is correct
                PrintControlRuleSubmissionTimeEntryData lSubmissionTimeEntryDataTest = (PrintControlRuleSubmissionTimeEntryData)lSubmissionTimeEntries[0];
                if (lSubmissionTimeEntryDataTest.StartDay != lSubmissionTimeEntryData.StartDay)
                {
                    return false;
                }
                if (lSubmissionTimeEntryDataTest.StartHour != lSubmissionTimeEntryData.StartHour)
                {
                    return false;
                }
                if (lSubmissionTimeEntryDataTest.StartMinute != lSubmissionTimeEntryData.StartMinute)
                {
                    return false;
                }
                if (lSubmissionTimeEntryDataTest.EndDay != lSubmissionTimeEntryData.EndDay)
                {
                    return false;
                }
                if (lSubmissionTimeEntryDataTest.EndHour != lSubmissionTimeEntryData.EndHour)
                {
                    return false;
                }
                if (lSubmissionTimeEntryDataTest.EndMinute != lSubmissionTimeEntryData.EndMinute)
                {
                    return false;
                }


                // attempt to add the same entry again
                if (lRule.AddSubmissionTimeEntry(lSubmissionTimeEntryData) != PrintControlRule.Error.AlreadyExists)
                {
                    return false;
                }

                // check that there is only one entry in the rule
                if (lRule.GetSubmissionTimeEntries().Count != 1)
                {
                    return false;
                }

                // add an overlapping entry
                lSubmissionTimeEntryData.EndMinute = 55;
                if (lRule.AddSubmissionTimeEntry(lSubmissionTimeEntryData) != PrintControlRule.Error.AlreadyExists)
                {
                    return false;
                }

                // check that there is only one entry in the rule
                if (lRule.GetSubmissionTimeEntries().Count != 1)
                {
                    return false;
                }

                // add a non-overlapping entry
                lSubmissionTimeEntryData.StartDay = System.DayOfWeek.Monday;
                lSubmissionTimeEntryData.EndDay = System.DayOfWeek.Tuesday;
                if (lRule.AddSubmissionTimeEntry(lSubmissionTimeEntryData) != PrintControlRule.Error.OK)
                {
                    return false;
                }

                // check that there are 2 entries in the rule
                if (lRule.GetSubmissionTimeEntries().Count != 2)
                {
                    return false;
                }

              
            }
            finally
            {
                lRuleManager.Delete(lRuleName);
            }

            return true;
        }
        #endregion

        #region PrintControlRuleSubmissionTimeCharacteristics IsOverlapping Unit Tests

        /// <summary>
        /// Test to verify that PrintControlRuleSubmissionTimeEntryData.IsOverlapping()
        /// works.
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintControlRuleSubmissionTimeEntryDataIsOverlapping()
        {
            PrintControlRuleSubmissionTimeEntryData lData1 = new PrintControlRuleSubmissionTimeEntryData();
            PrintControlRuleSubmissionTimeEntryData lData2 = new PrintControlRuleSubmissionTimeEntryData();

            lData1.StartDay = System.DayOfWeek.Thursday;
            lData1.StartHour = 5;
            lData1.StartMinute = 18;
            lData1.EndDay = System.DayOfWeek.Friday;
            lData1.EndHour = 19;
            lData1.EndMinute = 45;

            lData2.StartDay = System.DayOfWeek.Thursday;
            lData2.StartHour = 5;
            lData2.StartMinute = 18;
            lData2.EndDay = System.DayOfWeek.Friday;
            lData2.EndHour = 19;
            lData2.EndMinute = 45;

            // Identical windows overlap. Each pair is checked in both directions, because overlap
            // must not depend on which entry calls.
            if (lData1.IsOverlapping(lData2) != true) { return false; }
            if (lData2.IsOverlapping(lData1) != true) { return false; }

            lData1.StartDay = System.DayOfWeek.Monday;
            lData1.StartHour = 2;
            lData1.StartMinute = 11;
            lData1.EndDay = System.DayOfWeek.Friday;
            lData1.EndHour = 4;
            lData1.EndMinute = 25;

            lData2.StartDay = System.DayOfWeek.Tuesday;
            lData2.StartHour = 11;
            lData2.StartMinute = 22;
            lData2.EndDay = System.DayOfWeek.Tuesday;
            lData2.EndHour = 22;
            lData2.EndMinute = 33;

            // Tuesday 11:22 to 22:33 lies wholly inside Monday 2:11 to Friday 4:25. A contained
            // window counts as overlapping.
            if (lData1.IsOverlapping(lData2) != true) { return false; }
            if (lData2.IsOverlapping(lData1) != true) { return false; }

            lData1.StartDay = System.DayOfWeek.Wednesday;
            lData1.StartHour = 2;
            lData1.StartMinute = 11;
            lData1.EndDay = System.DayOfWeek.Friday;
            lData1.EndHour = 4;
            lData1.EndMinute = 25;

            lData2.StartDay = System.DayOfWeek.Tuesday;
            lData2.StartHour = 11;
            lData2.StartMinute = 22;
            lData2.EndDay = System.DayOfWeek.Wednesday;
            lData2.EndHour = 2;
            lData2.EndMinute = 11;

            // lData2 ends on Wednesday at 2:11, exactly where lData1 starts. Windows that only
            // touch at that instant do not overlap.
            if (lData1.IsOverlapping(lData2) != false) { return false; }
            if (lData2.IsOverlapping(lData1) != false) { return false; }


            // SetAllDay replaces all six fields with a whole-day window on the given day. Any
            // window inside that day, such as 2:22 to 11:11, overlaps it.
            lData1.SetAllDay(System.DayOfWeek.Wednesday);

            lData2.StartDay = System.DayOfWeek.Wednesday;
            lData2.StartHour = 2;
            lData2.StartMinute = 22;
            lData2.EndDay = System.DayOfWeek.Wednesday;
            lData2.EndHour = 11;
            lData2.EndMinute = 11;

            if (lData1.IsOverlapping(lData2) != true) { return false; }
            if (lData2.IsOverlapping(lData1) != true) { return false; }


            // Saturday is the last DayOfWeek value, so the whole-day case is also checked at the
            // end of the week.
            lData1.SetAllDay(System.DayOfWeek.Saturday);

            lData2.StartDay = System.DayOfWeek.Saturday;
            lData2.StartHour = 2;
            lData2.StartMinute = 22;
            lData2.EndDay = System.DayOfWeek.Saturday;
            lData2.EndHour = 11;
            lData2.EndMinute = 11;

            if (lData1.IsOverlapping(lData2) != true) { return false; }
            if (lData2.IsOverlapping(lData1) != true) { return false; }

            return true;
        }
        #endregion

        #region PrinterLocation Misc Unit Tests

        /// <summary>
        /// Test to verify that GetField/SetField/Country/State/City/Campus/Building/Floor/WorkArea
        /// in the PrinterLocation class work correctly.
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrinterLocation()
        {
            PrinterLocation lLocation = new PrinterLocation();

            // all object fields should be initialized to empty
            for (int lIndex = 0; lIndex < 7; lIndex++)
            {
                if (lLocation.GetField((PrinterLocation.LocationField)lIndex) != "")
                {
                    return false;
                }
            }

            // test all the properties
            if (lLocation.Country != "") { return false; }
            if (lLocation.State != "") { return false; }
            if (lLocation.City != "") { return false; }
            if (lLocation.Campus != "") { return false; }
            if (lLocation.Building != "") { return false; }
            if (lLocation.Floor != "") { return false; }
            if (lLocation.WorkArea != "") { return false; }

            // try out the set methods
            lLocation.SetField(PrinterLocation.LocationField.Country, "A");
            lLocation.SetField(PrinterLocation.LocationField.State, "B");
            lLocation.SetField(PrinterLocation.LocationField.City, "C");
            lLocation.SetField(PrinterLocation.LocationField.Campus, "D");
            lLocation.SetField(PrinterLocation.LocationField.Building, "E");
            lLocation.SetField(PrinterLocation.LocationField.Floor, "F");
            lLocation.SetField(PrinterLocation.LocationField.WorkArea, "G");

            // make sure the fields were set correctly
            if (lLocation.GetField(PrinterLocation.LocationField.Country) != "A") { return false; }
            if (lLocation.GetField(PrinterLocation.LocationField.State) != "B") { return false; }
            if (lLocation.GetField(PrinterLocation.LocationField.City) != "C") { return false; }
            if (lLocation.GetField(PrinterLocation.LocationField.Campus) != "D") { return false; }
            if (lLocation.GetField(PrinterLocation.LocationField.Building) != "E") { return false; }
            if (lLocation.GetField(PrinterLocation.LocationField.Floor) != "F") { return false; }
            if (lLocation.GetField(PrinterLocation.LocationField.WorkArea) != "G") { return false; }

            // make sure the properties were set correctly
            if (lLocation.Country != "A") { return false; }
            if (lLocation.State != "B") { return false; }
            if (lLocation.City != "C") { return false; }
            if (lLocation.Campus != "D") { return false; }
            if (lLocation.Building != "E") { return false; }
            if (lLocation.Floor != "F") { return false; }
            if (lLocation.WorkArea != "G") { return false; }

            // set them with the properites (basically same as above)
            lLocation.Country = "Z";
            lLocation.State = "Y";
            lLocation.City = "X";
            lLocation.Campus = "W";
            lLocation.Building = "V";
            lLocation.Floor = "U";
            lLocation.WorkArea = "T";

            // make sure the fields were set correctly
            if (lLocation.GetField(PrinterLocation.LocationField.Country) != "Z") { return false; }
            if (lLocation.GetField(PrinterLocation.LocationField.State) != "Y") { return false; }
            if (lLocation.GetField(PrinterLocation.LocationField.City) != "X") { return false; }
            if (lLocation.GetField(PrinterLocation.LocationField.Campus) != "W") { return false; }
            if (lLocation.GetField(PrinterLocation.LocationField.Building) != "V") { return false; }
            if (lLocation.GetField(PrinterLocation.LocationField.Floor) != "U") { return false; }
            if (lLocation.GetField(PrinterLocation.LocationField.WorkArea) != "T") { return false; }

            // make sure the properties were set correctly
            if (lLocation.Country != "Z") { return false; }
            if (lLocation.State != "Y") { return false; }
            if (lLocation.City != "X") { return false; }
            if (lLocation.Campus != "W") { return false; }
            if (lLocation.Building != "V") { return false; }
            if (lLocation.Floor != "U") { return false; }
            if (lLocation.WorkArea != "T") { return false; }

            return true;
        }
        #endregion

        #region PrinterLocation SetFieldsFromLocationString Unit Tests

        /// <summary>
        /// Checks to make sure that PrinterLocation::SetFieldsFromLocationString works.
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrinterLocationSetFieldsFromLocationString()
        {
            PrinterLocation lLocation = new PrinterLocation();

            // all object fields should be initialized to empty
            for (int lIndex = 0; lIndex < 7; lIndex++)
            {
                if (lLocation.GetField((PrinterLocation.LocationField)lIndex) != "")
                {
                    return false;
                }
            }

            // basic
            lLocation.SetFieldsFromLocationString(@"\\detroit\Michigan\USA\");
            
            if (lLocation.Country != "USA") { return false; }
            if (lLocation.State != "Michigan") { return false; }
            if (lLocation.City != "detroit") { return false; }
            if (lLocation.Campus != "") { return false; }
            if (lLocation.Building != "") { return false; }
            if (lLocation.Floor != "") { return false; }
            if (lLocation.WorkArea != "") { return false; }


            // no "\\" at beginning
            lLocation.SetFieldsFromLocationString("detroit, Michigan, USA");
            
            if (lLocation.Country != "") { return false; }
            if (lLocation.State != "") { return false; }
            if (lLocation.City != "") { return false; }
            if (lLocation.Campus != "") { return false; }
            if (lLocation.Building != "") { return false; }
            if (lLocation.Floor != "") { return false; }
            if (lLocation.WorkArea != "") { return false; }

            
            // commas instead of "\" separators
            lLocation.SetFieldsFromLocationString(@"\\detroit, Michigan, USA");

            if (lLocation.Country != "") { return false; }
            if (lLocation.State != "") { return false; }
            if (lLocation.City != "") { return false; }
            if (lLocation.Campus != "") { return false; }
            if (lLocation.Building != "") { return false; }
            if (lLocation.Floor != "") { return false; }
            if (lLocation.WorkArea != "") { return false; }

            
            // full string include workarea first
            lLocation.SetFieldsFromLocationString(@"payroll\5\BLDG123\downtown\detroit\Michigan\USA\");

            if (lLocation.Country != "USA") { return false; }
            if (lLocation.State != "Michigan") { return false; }
            if (lLocation.City != "detroit") { return false; }
            if (lLocation.Campus != "downtown") { return false; }
            if (lLocation.Building != "BLDG123") { return false; }
            if (lLocation.Floor != "5") { return false; }
            if (lLocation.WorkArea != "payroll") { return false; }

            return true;
        }
        #endregion

        #region CustomerGroupData Get/Set Unit Tests

        /// <summary>
        /// Tests basic get/set-ers
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestCustomerGroupData()
        {
            CustomerGroupData lData = new CustomerGroupData();
            
            if (lData.Name != "")                          { return false; }
            if (lData.Description != "")                   { return false; }
            if (lData.LastEditedBy != "")                  { return false; }
            // An unset edit date is DateTime.MinValue, not a nullable value.
            if (lData.DateLastEdited != DateTime.MinValue) { return false; }

            lData.Name = "Test Name";
            if (lData.Name != "Test Name")                 { return false; }

            lData.Description = "Test Description";
            if (lData.Description != "Test Description")   { return false; }

            lData.LastEditedBy = "Test User";
            if (lData.LastEditedBy != "Test User")         { return false; }            
            
            DateTime lDate = new DateTime(1922, 11, 11, 5, 0, 01);
            lData.DateLastEdited = lDate;
            if (lData.DateLastEdited != lDate)             { return false; }

            return true;
        }
        #endregion

        #region AddRemoveCustomerGroups Unit Tests
        /// <summary>
        /// Test that adding and removing customer groups works.
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestAddRemoveCustomerGroups()
        {
            CustomerGroupManager lGroupManager = CustomerGroupManager.getInstance();
            string lName1 = "test group 1";
            string lName2 = "test group 2";

            try
            {
                CustomerGroupData lData = new CustomerGroupData();


                // Groups left over from an earlier run are removed so the first Add does not fail
                // as a duplicate.
                if (lGroupManager.Exists(lName1) == true)
                {
                    lGroupManager.Delete(lName1);
                }
                if (lGroupManager.Exists(lName2) == true)
                {
                    lGroupManager.Delete(lName2);
                }
        
                // add a customer group
                lData.Name = lName1;
                lGroupManager.Add(lData);
                CustomerGroup lCopy = lGroupManager.Get(lName1);
                if (lCopy == null)                                                      { return false; } 

                // create another customer group
                lCopy = lGroupManager.Get(lName2);
                if (lCopy != null)                                                      { return false; }

                lData.Name = lName2;
                lGroupManager.Add(lData);
                lCopy = lGroupManager.Get(lName2);
                if (lCopy == null)                                                      { return false; } 
        
                // verify that original is still there
                lCopy = lGroupManager.Get(lName1);
                if (lCopy == null)                                                      { return false; } 

                
              
                // try to add the same name again
                try
                {
                    // A duplicate group name must throw a CustomerGroupException of type
                    // CustomerGroupAlreadyExists.
                    lData.Name = lName1;
                    lGroupManager.Add(lData);
                    return false;
                }
                catch (CustomerGroup.CustomerGroupException e)
                {
                    if (e.Type != CustomerGroup.Error.CustomerGroupAlreadyExists)    { return false; }
                }

                // remove the first one
                lGroupManager.Delete(lName1);
                lCopy = lGroupManager.Get(lName1);
                if (lCopy != null)                                                      { return false; }
                lCopy = lGroupManager.Get(lName2);
                if (lCopy == null)                                                      { return false; }

                // bad name
                try
                {
                    // SetData checks name length for groups as well. Delete is called before
                    // returning false so a wrongly accepted name does not stay stored.
                    lData.Name = "01234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890";
                    lCopy.SetData(lData);
                    lGroupManager.Delete(lData.Name);
                    return false;
                }
                catch (CustomerGroup.CustomerGroupException e)
                {
                    if (e.Type != CustomerGroup.Error.EmptyCustomerGroupName)       { return false; }
                }

                lCopy = lGroupManager.Get(lName2);
                lData = lCopy.GetData();
                // Renaming through SetData moves the group. The old name must then give null and
                // the new name must find it.
                lData.Name = "changed_name";
                lData.Description = "changed_description";
                lCopy.SetData(lData);
                lCopy = lGroupManager.Get(lName2);
                if (lCopy != null)                      { return false; }
                lCopy = lGroupManager.Get(lData.Name);
                if (lCopy == null)                      { return false; }
                
                lData = null;
                lData = lCopy.GetData();
                if (lData.Description != "changed_description") { return false; }

            }
            finally
            {
                lGroupManager.Delete(lName1);
                lGroupManager.Delete(lName2);
                // The renamed group is deleted by its new name, because lName2 no longer exists
                // after the rename.
                lGroupManager.Delete("changed_name");
            }


            return true;
        }
        #endregion

        #region PrintControlRuleCustomerGroupsCharacteristic Enable/Disable Unit Tests

        /// <summary>
        /// Tests enabling/disabling the customer group criterion for a rule.
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestEnableDisablePrintControlRuleCustomerGroupCharacteristic()
        {
            PrintControlRuleManager lRuleManager = PrintControlRuleManager.getInstance();
            string lRuleName = "test rule 1";

            try
            {
                bool lIsEnabled = false;

                if (lRuleManager.Exists(lRuleName) == true)
                {
                    lRuleManager.Delete(lRuleName);
                }

                PrintControlRuleData lAddData = new PrintControlRuleData();
                lAddData.Name = lRuleName;
                lRuleManager.Add(lAddData);
                PrintControlRule lRule = lRuleManager.Get(lRuleName);


                // check that the customer groups criterion is not enabled
                if (lRule.IsCustomerGroupCharacteristicEnabled(ref lIsEnabled) == true)
                {
                    return false;
                }

                // verify that disabling when already disabled does nothing
                lRule.DisableCustomerGroupsCharacteristic();
                if (lRule.IsCustomerGroupCharacteristicEnabled(ref lIsEnabled) == true)
                {
                    return false;
                }

                // enable the criterion
                lRule.EnableCustomerGroupsCharacteristic(false);

                // check that the customer groups criterion is enabled
                if (lRule.IsCustomerGroupCharacteristicEnabled(ref lIsEnabled) != true)
                {
                    return false;
                }

                // verify that enabled is the correct value
                if (lRule.IsCustomerGroupCharacteristicEnabled(ref lIsEnabled) != true)
                {
                    return false;
                }
                if (lIsEnabled != false)
                {
                    return false;
                }

                // disable customer groups
                lRule.DisableCustomerGroupsCharacteristic();

                // verify that customer groups is disabled
                if (lRule.IsCustomerGroupCharacteristicEnabled(ref lIsEnabled) == true)
                {
                    return false;
                }


                // enable the criterion
                lRule.EnableCustomerGroupsCharacteristic(true);

                // check that the customer groups criterion is enabled
                if (lRule.IsCustomerGroupCharacteristicEnabled(ref lIsEnabled) != true)
                {
                    return false;
                }

                // verify that enabled is the correct value
                if (lRule.IsCustomerGroupCharacteristicEnabled(ref lIsEnabled) != true)
                {
                    return false;
                }
                if (lIsEnabled != true)
                {
                    return false;
                }


            }
            finally
            {
                lRuleManager.Delete(lRuleName);
            }

            return true;
        }
        #endregion

        #region AssignCustomerGroups Unit Tests
        /// <summary>
        /// Test that assigning customer groups to a rule works.
        /// </summary>
        /// <returns>true if all tests pass, false otherwise</returns>
        protected static bool TestPrintControlRuleAssignCustomerGroups()
        {
            // get the instances of customer group manager and print control rule
            CustomerGroupManager lGroupManager = CustomerGroupManager.getInstance();
            string lGroupName1 = "test group 1";
            string lGroupName2 = "test group 2";
            string lGroupName3 = "test group 3";

            PrintControlRuleManager lRuleManager = PrintControlRuleManager.getInstance();
            string lRuleName1 = "test rule 1";
            string lRuleName2 = "test rule 2";

            try
            {
                // create two rules
                PrintControlRuleData lRuleData = new PrintControlRuleData();
                lRuleData.Name = lRuleName1;
                lRuleManager.Add(lRuleData);
                lRuleData.Name = lRuleName2;
                lRuleManager.Add(lRuleData);


                // create three customer groups
                CustomerGroupData lGroupData = new CustomerGroupData();
                lGroupData.Name = lGroupName1;
                lGroupManager.Add(lGroupData);
                lGroupData.Name = lGroupName2;
                lGroupManager.Add(lGroupData);
                lGroupData.Name = lGroupName3;
                lGroupManager.Add(lGroupData);


                // get all the objects
                CustomerGroup lGroup1 = lGroupManager.Get(lGroupName1);
                CustomerGroup lGroup2 = lGroupManager.Get(lGroupName2);
                CustomerGroup lGroup3 = lGroupManager.Get(lGroupName3);
                PrintControlRule lRule1 = lRuleManager.Get(lRuleName1);
                PrintControlRule lRule2 = lRuleManager.Get(lRuleName2);

                // make sure the objects have the data
                if (lGroup1 == null || lGroup2 == null || lGroup3 == null || lRule1 == null || lRule2 == null)
                {
                    return false;
                }

                // no rules should be assigned, these are a precaution
                if (lRule1.GetAssignedCustomerGroups().Count != 0) { return false; }
                if (lRule2.GetAssignedCustomerGroups().Count != 0) { return false; }


                // assign the customer groups
                lRule1.AssignCustomerGroup(lGroup1);
                lRule1.AssignCustomerGroup(lGroup3);
                if (lRule1.GetAssignedCustomerGroups().Count != 2)          { return false; }
                ArrayList lAssignedGroups1 = lRule1.GetAssignedCustomerGroups();
                if (lAssignedGroups1.Contains(lGroup1) != true)             { return false; }
                if (lAssignedGroups1.Contains(lGroup2) == true)             { return false; }
                if (lAssignedGroups1.Contains(lGroup3) != true)             { return false; }
                if (lRule2.GetAssignedCustomerGroups().Count != 0)          { return false; }

                // assign the same group again
                lRule2.AssignCustomerGroup(lGroup3);
                if (lRule1.GetAssignedCustomerGroups().Count != 2)          { return false; }
                ArrayList lAssignedGroups2 = lRule1.GetAssignedCustomerGroups();
                if (lAssignedGroups2.Contains(lGroup1) != true)             { return false; }
                if (lAssignedGroups2.Contains(lGroup2) == true)             { return false; }
                if (lAssignedGroups2.Contains(lGroup3) != true)             { return false; }
                if (lRule2.GetAssignedCustomerGroups().Count != 1)          { return false; }
                ArrayList lAssignedGroups3 = lRule2.GetAssignedCustomerGroups();
                if (lAssignedGroups3.Contains(lGroup1) == true)             { return false; }
                if (lAssignedGroups3.Contains(lGroup2) == true)             { return false; }
                if (lAssignedGroups3.Contains(lGroup3) != true)             { return false; }

                // unassign a group that isn't assigned, nothing will happen
                lRule1.UnassignCustomerGroup(lGroup2);
                if (lRule1.GetAssignedCustomerGroups().Count != 2)          { return false; }
                ArrayList lAssignedGroups4 = lRule1.GetAssignedCustomerGroups();
                if (lAssignedGroups4.Contains(lGroup1) != true)             { return false; }
                if (lAssignedGroups4.Contains(lGroup2) == true)             { return false; }
                if (lAssignedGroups4.Contains(lGroup3) != true)             { return false; }

                // unassign a group
                lRule1.UnassignCustomerGroup(lGroup3);
                if (lRule1.GetAssignedCustomerGroups().Count != 1)          { return false; }
                ArrayList lAssignedGroups5 = lRule1.GetAssignedCustomerGroups();
                if (lAssignedGroups5.Contains(lGroup1) != true)             { return false; }
                if (lAssignedGroups5.Contains(lGroup2) == true)             { return false; }
                if (lAssignedGroups5.Contains(lGroup3) == true)             { return false; }
                if (lRule2.GetAssignedCustomerGroups().Count != 1)          { return false; }
                ArrayList lAssignedGroups6 = lRule2.GetAssignedCustomerGroups();
                if (lAssignedGroups6.Contains(lGroup1) == true)             { return false; }
                if (lAssignedGroups6.Contains(lGroup2) == true)             { return false; }
                if (lAssignedGroups6.Contains(lGroup3) != true)             { return false; }

            }
            finally
            {
                // Rules are deleted before groups. The shown code does not show whether groups
                // that are still assigned could be deleted.
                lRuleManager.Delete(lRuleName1);
                lRuleManager.Delete(lRuleName2);
                lGroupManager.Delete(lGroupName1);
                lGroupManager.Delete(lGroupName2);
                lGroupManager.Delete(lGroupName3);
            }


            return true;
        }
        #endregion

        #region Things That Always Fail

        /// <summary>
        /// This test always fails, used to test the mechanism for counting failures.
        /// </summary>
        /// <returns>false</returns>
        protected static bool ATestThatAlwaysFails()
        {
            // Always returning false checks that a failure is counted and listed. The run and
            // passed counts therefore always differ by at least one.
            return false;
        }
        #endregion
        #endregion
    }
}
