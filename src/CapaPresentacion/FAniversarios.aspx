<%@ Page Language="C#" Inherits="WACumpleañosAniver.CapaPresentacion.WFaniversarios" %>
<html>
<body>
    <form id="form1" runat="server">
        <asp:GridView ID="GridView1" runat="server" DataSourceID="SqlDataSource1" AutoGenerateSelectButton="True" OnSelectedIndexChanged="GridView1_SelectedIndexChanged1" />
        <asp:SqlDataSource ID="SqlDataSource1" runat="server" ConnectionString="<%$ ConnectionStrings:NOMDB %>" OnSelecting="SqlDataSource1_Selecting" SelectCommand="SELECT Nombres +' '+ Apellidos AS emp_nombre_completo, Email AS emp_correo FROM vIEWEmpleadosQV WHERE MONTH(FechaIngreso) = MONTH(GETDATE()) AND DAY(FechaIngreso) = DAY(GETDATE())" />
    </form>
</body>
</html>
