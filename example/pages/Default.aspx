<%@ Page Language="C#" %>
<%@ Register TagPrefix="itsm" Namespace="ITSM.SuperWebPart" Assembly="ITSM" %>

<script runat="server">
    protected void Edit_Click(object sender, EventArgs e)
    {
        Manager.DisplayMode = WebPartManager.EditDisplayMode;
    }
</script>

<html>
<body>
    <form id="Form" runat="server">
        <asp:WebPartManager ID="Manager" runat="server" />
        <asp:Button ID="Edit" runat="server" Text="Edit" OnClick="Edit_Click" />
        <asp:WebPartZone ID="Zone" runat="server">
            <ZoneTemplate>
                <itsm:SuperWebPart ID="Super" runat="server" Url="Hello.ascx" />
            </ZoneTemplate>
        </asp:WebPartZone>
        <asp:EditorZone ID="Editors" runat="server" />
    </form>
</body>
</html>
