<%@ Page Language="C#" MasterPageFile="~/Base/Global.master" Inherits="BasePage" %>
<asp:Content ContentPlaceHolderID="Content" runat="server">
    <p>Welcome to the site.</p>
</asp:Content>
