<%@ Page Language="C#" Inherits="WACumpleañosAniver.CapaPresentacion.WFormImail" %>
<html>
<body>
    <form id="form1" runat="server">
        De: <asp:TextBox ID="TxtDe" runat="server" /><br />
        Para: <asp:TextBox ID="TxtPara" runat="server" /><br />
        Asunto: <asp:TextBox ID="TxtAsunto" runat="server" /><br />
        Mensaje: <asp:TextBox ID="TxtMensaje" runat="server" TextMode="MultiLine" /><br />
        <asp:Button ID="BtnEnviar" runat="server" Text="Enviar" OnClick="BtnEnviar_Click" />
        <asp:Label ID="LblResultado" runat="server" />
    </form>
</body>
</html>
