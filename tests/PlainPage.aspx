<%@ Page Language="C#" MasterPageFile="~/Base/Global.master" %>
<asp:Content ContentPlaceHolderID="Content" runat="server">
    <p>A page that is not a BasePage.</p>
</asp:Content>
