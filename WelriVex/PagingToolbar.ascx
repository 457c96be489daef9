<%@ Control Language="C#" AutoEventWireup="true" Inherits="Obrefen.AssetManager.PagingToolbar" %>
<%@ Register TagPrefix="gw" Namespace="Obrefen.Gardetra.WidgetsServerControls" Assembly="WidgetsServerControls" %>
<gw:StyledButton ID="btnPrevArrow" runat="server" Action="Event" />
<gw:StyledLabel ID="lblPage" runat="server" />
<asp:DropDownList ID="listCurrentPage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="CurrentPageChanged" />
<gw:StyledLabel ID="lblOf" runat="server" />
<gw:StyledLabel ID="lblTotalPagesValue" runat="server" />
<gw:StyledButton ID="btnNextArrow" runat="server" Action="Event" />
<gw:StyledLabel ID="lblShow" runat="server" />
<asp:DropDownList ID="listItemsPerPage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ItemsPerPageChanged" />
<gw:StyledLabel ID="lblPerPage" runat="server" />
<gw:StyledLabel ID="lblTotalItems" runat="server" />
<gw:StyledLabel ID="lblTotalItemsValue" runat="server" />
