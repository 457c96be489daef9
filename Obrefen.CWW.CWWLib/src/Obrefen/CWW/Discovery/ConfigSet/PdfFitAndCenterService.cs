// PdfFitAndCenterService: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class PdfFitAndCenterService
    {
        public bool AutoRotationIsReadonly { get; set; }

        public bool AutoRotationIsSupported { get; set; }

        public bool AutoRotationValue { get; set; }

        public bool CenterImageIsReadonly { get; set; }

        public bool CenterImageIsSupported { get; set; }

        public bool CenterImageValue { get; set; }

        public bool CustomScalingPercentageIsReadonly { get; set; }

        public bool CustomScalingPercentageIsSupported { get; set; }

        public int CustomScalingPercentageValue { get; set; }

        public bool ScalingMethodIsReadonly { get; set; }

        public bool ScalingMethodIsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.ScaleImage ScalingMethodValue { get; set; }
    }
}
