<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.reportGraphOptions" %>
<asp:RadioButton ID="radPie" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trLineChart" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="radLine" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trLineChartDescription" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="trColumnChart" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="radColumn" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trColumnChartDescription" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="trClusteredColumnChart" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="radClusteredColumn" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trClusteredColumnChartDescription" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:Table runat="server"><asp:TableRow ID="trStackedColumnChart" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<asp:RadioButton ID="radStackedColumn" runat="server" />
<asp:Table runat="server"><asp:TableRow ID="trStackedColumnChartDescription" runat="server"><asp:TableCell /></asp:TableRow></asp:Table>
<div id="divBarOptions" runat="server"></div>
<asp:RadioButton ID="radTimeInterval" runat="server" />
<asp:RadioButton ID="radDeviceCategory" runat="server" />
<asp:RadioButton ID="radIndividual" runat="server" />
<asp:RadioButton ID="radModels" runat="server" />
<asp:RadioButton ID="radManufacturers" runat="server" />
<asp:RadioButton ID="radPrinterType" runat="server" />
<asp:CheckBox ID="chkDisplay" runat="server" />
