// Port9100Service: part of the device configuration library (Obrefen.CWW.Discovery.ConfigSet) the core is built on, which is not among
// the files; written from its callers, with only the members they use.
using System;
using System.Collections.Generic;

namespace Obrefen.CWW.Discovery.ConfigSet
{
    public class Port9100Service
    {
        public Obrefen.CWW.Discovery.ConfigSet.Port9100PdlSwitch AutoSwitch { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.Port9100PdlSwitch AutoSwitch1 { get; set; }

        public bool AutoSwitch1IsReadOnly { get; set; }

        public bool AutoSwitch1IsSupported { get; set; }

        public Obrefen.CWW.Discovery.ConfigSet.Port9100PdlSwitch AutoSwitch2 { get; set; }

        public bool AutoSwitch2IsReadOnly { get; set; }

        public bool AutoSwitch2IsSupported { get; set; }

        public bool AutoSwitchIsReadOnly { get; set; }

        public bool AutoSwitchIsSupported { get; set; }

        public object InternetRawBannerPage { get; set; }

        public object InternetRawBannerPage1 { get; set; }

        public bool InternetRawBannerPage1IsReadOnly { get; set; }

        public bool InternetRawBannerPage1IsSupported { get; set; }

        public object InternetRawBannerPage2 { get; set; }

        public bool InternetRawBannerPage2IsReadOnly { get; set; }

        public bool InternetRawBannerPage2IsSupported { get; set; }

        public object InternetRawBannerPageEachDocJob { get; set; }

        public object InternetRawBannerPageEachDocJob1 { get; set; }

        public bool InternetRawBannerPageEachDocJob1IsReadOnly { get; set; }

        public bool InternetRawBannerPageEachDocJob1IsSupported { get; set; }

        public object InternetRawBannerPageEachDocJob2 { get; set; }

        public bool InternetRawBannerPageEachDocJob2IsReadOnly { get; set; }

        public bool InternetRawBannerPageEachDocJob2IsSupported { get; set; }

        public bool InternetRawBannerPageEachDocJobIsReadOnly { get; set; }

        public bool InternetRawBannerPageEachDocJobIsSupported { get; set; }

        public bool InternetRawBannerPageIsReadOnly { get; set; }

        public bool InternetRawBannerPageIsSupported { get; set; }

        public object InternetRawBannerPageJobContainPJL { get; set; }

        public object InternetRawBannerPageJobContainPJL1 { get; set; }

        public bool InternetRawBannerPageJobContainPJL1IsReadOnly { get; set; }

        public bool InternetRawBannerPageJobContainPJL1IsSupported { get; set; }

        public object InternetRawBannerPageJobContainPJL2 { get; set; }

        public bool InternetRawBannerPageJobContainPJL2IsReadOnly { get; set; }

        public bool InternetRawBannerPageJobContainPJL2IsSupported { get; set; }

        public bool InternetRawBannerPageJobContainPJLIsReadOnly { get; set; }

        public bool InternetRawBannerPageJobContainPJLIsSupported { get; set; }

        public bool InternetRawBiDirectional { get; set; }

        public bool InternetRawBiDirectional1 { get; set; }

        public bool InternetRawBiDirectional1IsReadOnly { get; set; }

        public bool InternetRawBiDirectional1IsSupported { get; set; }

        public bool InternetRawBiDirectional2 { get; set; }

        public bool InternetRawBiDirectional2IsReadOnly { get; set; }

        public bool InternetRawBiDirectional2IsSupported { get; set; }

        public bool InternetRawBiDirectionalIsReadOnly { get; set; }

        public bool InternetRawBiDirectionalIsSupported { get; set; }

        public bool IsRawIpPrintingEnabled { get; set; }

        public bool IsRawIpPrintingEnabledIsReadOnly { get; set; }

        public bool IsRawIpPrintingEnabledIsSupported { get; set; }

        public bool IsSupported { get; set; }

        public bool JobTimeOutInSeconds1IsReadOnly { get; set; }

        public bool JobTimeOutInSeconds1IsSupported { get; set; }

        public bool JobTimeOutInSeconds2IsReadOnly { get; set; }

        public bool JobTimeOutInSeconds2IsSupported { get; set; }

        public bool JobTimeOutInSecondsIsReadOnly { get; set; }

        public bool JobTimeOutInSecondsIsSupported { get; set; }

        public int JobTimeoutInSeconds { get; set; }

        public int JobTimeoutInSeconds1 { get; set; }

        public int JobTimeoutInSeconds2 { get; set; }

        public int ListenSocket { get; set; }

        public int ListenSocket1 { get; set; }

        public bool ListenSocket1IsReadOnly { get; set; }

        public bool ListenSocket1IsSupported { get; set; }

        public int ListenSocket2 { get; set; }

        public bool ListenSocket2IsReadOnly { get; set; }

        public bool ListenSocket2IsSupported { get; set; }

        public bool ListenSocketIsReadOnly { get; set; }

        public bool ListenSocketIsSupported { get; set; }

        public int MaxClients { get; set; }

        public int MaxClients1 { get; set; }

        public bool MaxClients1IsReadOnly { get; set; }

        public bool MaxClients1IsSupported { get; set; }

        public int MaxClients2 { get; set; }

        public bool MaxClients2IsReadOnly { get; set; }

        public bool MaxClients2IsSupported { get; set; }

        public bool MaxClientsIsReadOnly { get; set; }

        public bool MaxClientsIsSupported { get; set; }
    }
}
