<%@ Page Language="C#" Inherits="WACumpleañosAniver.CapaPresentacion.WFCump" %>
<html>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="GridView1" runat="server" DataSourceID="SqlDataSource1" AutoGenerateSelectButton="True" OnSelectedIndexChanged="GridView1_SelectedIndexChanged" />
        <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:NOMDB %>" SelectCommand="SELECT Nombres +' '+ Apellidos AS emp_nombre_completo, Email AS emp_correo FROM vIEWEmpleadosQV WHERE MONTH(FechaNacimiento) = MONTH(GETDATE()) AND DAY(FechaNacimiento) = DAY(GETDATE())" />
    </form>
</body>
</html>
