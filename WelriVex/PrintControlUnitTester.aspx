<%@ Page Language="C#" AutoEventWireup="true" Inherits="Obrefen.CWW.PrintControlUnitTester" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<%@ Register TagPrefix="cww" TagName="MasterPageAdmin" Src="~/MasterPageAdmin.ascx" %>
<!DOCTYPE html>
<html>
<cww:MasterPageAdmin ID="MasterPage" runat="server">
<Content>
<gw:BoundBox ID="BoundBox1" runat="server">
<gw:BoundBox_Body ID="BoundBox_Body1" runat="server">
<gw:StyledLabel ID="StyledLabelNumTestsRun" runat="server" />
<gw:StyledLabel ID="StyledLabelNumTestsPassed" runat="server" />
<gw:StyledLabel ID="StyledLabelNumTestsFailed" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:BoundBox ID="FailedTestBox" runat="server" Visible="false">
<gw:BoundBox_Body ID="FailedTestBoxBody" runat="server">
<gw:StyledLabel ID="LabelFailedTests" runat="server" />
</gw:BoundBox_Body>
</gw:BoundBox>
<gw:ButtonContainer ID="ButtonContainer1" runat="server">
<gw:StyledButton ID="btnStart" runat="server" Action="Event" Text="SDE_START" OnClick="btnStart_Click" />
</gw:ButtonContainer>
</Content>
</cww:MasterPageAdmin>
</html>
