<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.discoveryIntermed" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<asp:CustomValidator ID="warningValidator" runat="server" />
<gw:SliderDiscreet ID="sliderHowFar" runat="server">
<gw:SliderDiscreet_Item ID="sliderItemNoSubnets" runat="server" />
<gw:SliderDiscreet_Item ID="sliderItemLocalSubnet" runat="server" />
<gw:SliderDiscreet_Item ID="sliderItemFurther" runat="server" />
<gw:SliderDiscreet_Item ID="sliderItemWholeNetwork" runat="server" />
</gw:SliderDiscreet>
<gw:SliderDiscreet ID="sliderWhen" runat="server">
<gw:SliderDiscreet_Item ID="sliderItemNever" runat="server" />
<gw:SliderDiscreet_Item ID="sliderItemOften" runat="server" />
<gw:SliderDiscreet_Item ID="sliderItemLess" runat="server" />
<gw:SliderDiscreet_Item ID="sliderItemInfrequent" runat="server" />
</gw:SliderDiscreet>
<gw:SliderDiscreet ID="sliderWhenStatus" runat="server">
<gw:SliderDiscreet_Item ID="sliderItemNeverStatus" runat="server" />
<gw:SliderDiscreet_Item ID="sliderItemOftenStatus" runat="server" />
<gw:SliderDiscreet_Item ID="sliderItemLessStatus" runat="server" />
<gw:SliderDiscreet_Item ID="sliderItemInfrequentStatus" runat="server" />
</gw:SliderDiscreet>
</Content>
</cww:MasterPageAdmin>
</html>
