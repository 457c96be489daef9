<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.driverConfig" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:StyledLabel ID="labelWebdavWarning" runat="server" />
<gw:BoundBox runat="server">
<gw:BoundBox_Head ID="headMain" runat="server" />
<gw:BoundBox_Body runat="server">
<asp:Repeater ID="driverRepeater" runat="server" DataSource='<%# DriverOptions == null ? null : DriverOptions[Request.QueryString["modelMapModel"]] %>'>
<ItemTemplate>
<asp:PlaceHolder runat="server" Visible='<%# Eval("Visible") %>'>
<div>
<%# Eval("Name") %>
<asp:DropDownList ID="manufDropdownlist" runat="server" AutoPostBack="true" OnSelectedIndexChanged="onChange_Manuf" DataSource='<%# Eval("Manufacturers") %>' DataTextField="Key" DataValueField="Value" SelectedValue='<%# ((Obrefen.CWW.CWWLib.DriverBucket)Container.DataItem).Manufacturers.ContainsValue((string)Eval("SelectedManufacturerValue")) ? Eval("SelectedManufacturerValue") : "" %>' />
<asp:DropDownList ID="driversDropdownlist" runat="server" DataSource='<%# Eval("Drivers") %>' DataTextField="Key" DataValueField="Value" SelectedValue='<%# ((Obrefen.CWW.CWWLib.DriverBucket)Container.DataItem).Drivers.ContainsValue((string)Eval("SelectedDriverValue")) ? Eval("SelectedDriverValue") : "None Configured" %>' />
<input type="hidden" id="infFileName" runat="server" value='<%# Eval("InfFileName") %>' />
<input type="hidden" id="newInf" runat="server" value='<%# Eval("NewInfFile").ToString().ToLower() %>' />
<asp:CustomValidator ID="alreadyInstalledDriver" runat="server" />
</div>
</asp:PlaceHolder>
</ItemTemplate>
</asp:Repeater>
<asp:CustomValidator ID="saveFailed" runat="server" />
</gw:BoundBox_Body>
<gw:BoundBox_Foot runat="server">
<gw:BoundBox_Foot_Note ID="noteDriversInstalled" runat="server" />
<gw:BoundBox_Foot_Note ID="noteDriverModelWarning" runat="server" />
</gw:BoundBox_Foot>
</gw:BoundBox>
<gw:ButtonContainer runat="server">
<gw:StyledButton ID="saveButton" runat="server" Action="Event" Text="SDE_SAVE" OnClick="onClick_Save" />
<gw:StyledButton ID="cancelButton" runat="server" Action="Event" Text="SDE_CANCEL" CausesValidation="false" OnClick="onClick_Cancel" />
</gw:ButtonContainer>
