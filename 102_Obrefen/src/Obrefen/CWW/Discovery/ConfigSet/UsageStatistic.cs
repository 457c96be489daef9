// GENERATED-SKELETON
// UsageStatistic: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public enum UsageStatistic
    {
        TargetVolumeEnabled,
        TargetVolumeValue,
        UtilizationPercentEnabled,
        UtilizationPercentValue,
        TwoSidedPercentageEnabled,
        TwoSidedPercentageValue,
        AreaCoveragePercentCyanEnabled,
        AreaCoveragePercentCyanValue,
        AreaCoveragePercentMagnetaEnabled,
        AreaCoveragePercentMagnetaValue,
        AreaCoveragePercentYellowEnabled,
        AreaCoveragePercentYellowValue,
        AreaCoveragePerecentBlackEnabled,
        AreaCoverageBlackPercentValue,
        ConfigSetApplyResult
    }
}
