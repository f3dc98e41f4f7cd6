<%@ Page Language="C#" MasterPageFile="~/Base/Global.master" Inherits="BasePage" MasterPageStrictMode="true" %>
<asp:Content ContentPlaceHolderID="Head" runat="server">
    <meta name="page" content="strict" />
</asp:Content>
<asp:Content ContentPlaceHolderID="Content" runat="server">
    <p>A page in strict mode.</p>
</asp:Content>
