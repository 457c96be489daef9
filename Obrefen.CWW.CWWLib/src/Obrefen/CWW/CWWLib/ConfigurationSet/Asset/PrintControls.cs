using System;
using System.Collections.Generic;
using Obrefen.CWW.Discovery.ConfigSet;
using Obrefen.DeviceManagement.Data.Devices;
using Obrefen.CWW.Discovery.WebProxyService.Access;

namespace Obrefen.CWW.CWWLib.ConfigurationSet.Asset
{
    /// <summary>
    /// Configuration-set item for print-control policy: policy plan, chargeback prices, printer
    /// recommendation and job-limit server settings.
    /// </summary>
    public class PrintControls : PrintControlsBase
    {
        public PrintControls(Guid printControlsID, CommunicationSystem comm) : base(printControlsID)
        {
            mCommunicationSystem = comm;
            SetDefaultValues();
        }

        public PrintControls(CommunicationSystem comm, int policyID)
            : base(policyID)
        {
            mCommunicationSystem = comm;
            SetDefaultValues();
        }
        public PrintControls(long printerID, CommunicationSystem comm)
        {
            mCommunicationSystem = comm;
            PrinterID = printerID;
            LoadFromDevice();
            // Runs after LoadFromDevice so the plan type reflects the device's plan ID and
            // use-default flag.
            SetPolicyType();
        }

        private void SetDefaultValues()
        {
            SetPolicyType();
            // Any negative price becomes -1, a single marker for "no price"; for example -5
            // becomes -1, while 0 stays 0.
            if (_ChargebackPerBlackValue < 0)
                _ChargebackPerBlackValue = -1;
            if (_ChargebackPerColorValue < 0)
                _ChargebackPerColorValue = -1;

            // An empty URL defaults to a job-limit service on this machine, named in lower case.
            if (String.IsNullOrEmpty(_JobLimitsServerUrlValue))
                _JobLimitsServerUrlValue = @"http://" + System.Environment.MachineName.ToLower() + @"//JBAValidationServer//JobLimitsAppServer.asmx";
            // Only -1 means an unset timeout, which becomes 30; other values, including 0, are
            // kept.
            if (_JobLimitsServerTimeoutValue == -1)
                _JobLimitsServerTimeoutValue = 30;
        }

        /// <summary>One entry of PrintPolicyPlanList: a stored plan's ID and name, as the policy dropdown binds them.</summary>
        [Serializable]
        public class PrintPolicyPlan
        {
            public int ID { get; set; }
            public string Name { get; set; }
        }

        private PrintPolicyPlanType _PolicyPlanType = PrintPolicyPlanType.NoPlan;
        public PrintPolicyPlanType PolicyPlanType
        {
            get
            {
                return _PolicyPlanType;
            }
            set
            {
                _PolicyPlanType = value;
                // Choosing Default sets the use-default flag; any other type clears it.
                PrintPolicyPlanUseDefault = _PolicyPlanType == PrintPolicyPlanType.Default ? true : false;
                // Default and NoPlan both clear the plan ID to -1, so only Specified keeps a plan
                // ID.
                if (_PrintPolicyPlanUseDefault || _PolicyPlanType == PrintPolicyPlanType.NoPlan)
                    PrintPolicyPlanValue = -1;
            }
        }

        private void SetPolicyType()
        {
            // Use-default wins over a plan ID; a plan ID of 0 or below means no plan.
            if (_PrintPolicyPlanUseDefault)
                _PolicyPlanType = PrintPolicyPlanType.Default;
            else
                if (_PrintPolicyPlanValue > 0)
                _PolicyPlanType = PrintPolicyPlanType.Specified;
            else
                _PolicyPlanType = PrintPolicyPlanType.NoPlan;
        }

        private List<PrintPolicyPlan> _PrintPolicyPlanList = null;
        public List<PrintPolicyPlan> PrintPolicyPlanList
        {
            get
            {
                // Built lazily on first read from the plan manager and cached afterwards; the
                // setter replaces the cache.
                if (_PrintPolicyPlanList == null)
                {
                    _PrintPolicyPlanList = new List<PrintPolicyPlan>();
                    var rpm = Obrefen.CWW.CWWLib.PrintPolicyPlanManager.getInstance().GetAll();
                    foreach (Obrefen.CWW.CWWLib.PrintPolicyPlan r in rpm)
                    {
                        PrintPolicyPlan p = new PrintPolicyPlan();
                        p.ID = r.ID;
                        p.Name = r.GetData().Name;
                        _PrintPolicyPlanList.Add(p);
                    }
                }
                return _PrintPolicyPlanList;
            }
            set
            {
                _PrintPolicyPlanList = value;
            }
        }

        private Boolean _errorDuringWebServiceCallOrNonNetworkprinter = false;

        public ConfigSetResults ConfigSetResults { get; set; }

        protected override void LoadFromDevice()
        {
            Printer2 p = new Printer2(Convert.ToInt32(PrinterID));
            Printer prin = new Printer(Convert.ToInt32(PrinterID));

            _PrintPolicyPlanEnabled = true;
            _PrintPolicyPlanValue = p.p2_PrintPolicyPlanID;

            _PrinterRecEnabled = true;
            _PrinterRecValue = p.p2_PrinterRecValue;

            _ChargebackPerBlackEnabled = true;
            _ChargebackPerBlackValue = Convert.ToDecimal(p.p2_ChargebackPriceMono);

            _ChargebackPerColorEnabled = true;
            _ChargebackPerColorValue = Convert.ToDecimal(p.p2_ChargebackPriceColor);

            _PrintPolicyPlanUseDefault = p.p2_PrintPolicyPlanUseDefault;

            _AllwaysRecommendPrinter = p.p2_AllwaysRecommendPrinter;
            _AllwaysRecommendPrinterEnabled = true;
            _errorDuringWebServiceCallOrNonNetworkprinter = false;
            // Only p_type 1 printers query the job-limit web service; all others disable the
            // job-limit settings and are flagged.
            if (prin.p_type == 1)
            {
                JobLimitsSettings jmup = AssetService.PrintControlService.GetPrintControlUrlAndTimeOut();
                // Results are taken from the service after the call and exposed on this item.
                ConfigSetResults = AssetService.PrintControlService.ConfigSetResults;
                if (ConfigSetResults.ConfigurationResult == ConfigurationResult.NotApplicable)
                {
                    // NotApplicable disables the job-limit settings without flagging an error.
                    _JobLimitsServerUrlEnabled = false;
                    _JobLimitsServerTimeoutEnabled = false;
                }
                else
                {
                    if (ConfigSetResults.ConfigurationResult == ConfigurationResult.ConfigurationSuccessful)
                    {
                        // On success with no settings returned, the job-limit fields keep their
                        // previous values.
                        if (jmup != null)
                        {
                            _JobLimitsServerUrlEnabled = true;
                            _JobLimitsServerUrlValue = jmup.ServerURL;

                            _JobLimitsServerTimeoutEnabled = true;
                            _JobLimitsServerTimeoutValue = jmup.Timeout;

                        }
                    }
                    else
                    {
                        // Any result other than success or NotApplicable flags an error, so the
                        // job-limit settings are not pushed on save.
                        _errorDuringWebServiceCallOrNonNetworkprinter = true;
                    }
                }
            }
            else
            {
                _JobLimitsServerUrlEnabled = false;
                _JobLimitsServerTimeoutEnabled = false;
                _errorDuringWebServiceCallOrNonNetworkprinter = true;
            }
            base.LoadFromDevice();
        }

        protected override void SaveToDevice()
        {
            AssetService assetService = AssetService;
            // The third argument is true only when the last load reached the web service
            // successfully on a p_type 1 printer.
            ConfigSetApplyResult = AssetManager.PrintControlsUpdateDevice(this, ref assetService, !(_errorDuringWebServiceCallOrNonNetworkprinter), Convert.ToInt32(PrinterID), false, false);
        }

        public override void Copy()
        {
            // A copy gets a new identity, so saving it does not overwrite the source record.
            PrintControlsID = Guid.NewGuid();
            base.Copy();
        }
    }
}
