<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.Devices_DisplayDevice_Device_Consumables_ConsumableDisplayCtrl" %>
<%@ Register TagPrefix="uc" TagName="OtherConsumableCtrl" Src="~/Devices/DisplayDevice/Device/Consumables/OtherConsumableCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="PaperTrayCtrl" Src="~/Devices/DisplayDevice/Device/Consumables/PaperTrayCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="OutputBinCtrl" Src="~/Devices/DisplayDevice/Device/Consumables/OutputBinCtrl.ascx" %>
<%@ Register TagPrefix="uc" TagName="FinisherRelatedCtrl" Src="~/Devices/DisplayDevice/Device/Consumables/FinisherRelatedCtrl.ascx" %>
<uc:OtherConsumableCtrl ID="OtherConsumableCtrl1" runat="server" />
<uc:PaperTrayCtrl ID="PaperTrayCtrl1" runat="server" />
<uc:OutputBinCtrl ID="OutputBinCtrl1" runat="server" />
<uc:FinisherRelatedCtrl ID="FinisherRelatedCtrl1" runat="server" />
