/*
 * Page code for the anniversaries grid. Selecting a row redirects to FormImail.aspx on a fixed
 * local host and passes a fixed greeting as De and the anniversary subject as Asunto in the query
 * string. The load and data-source selecting handlers are empty.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Web.Security;

namespace WACumpleañosAniver.CapaPresentacion
{
    public partial class WFaniversarios : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {



        }


        protected void GridView1_SelectedIndexChanged1(object sender, EventArgs e)
        {
            string vFrom = "Hola";
            string vSubject = "FELICITACIONES POR TU ANIVERSARIO";
            Response.Redirect("http://localhost:38534/CapaPresentacion/FormImail.aspx?De=" + vFrom + "&Asunto=" + vSubject);
        }

        protected void SqlDataSource1_Selecting(object sender, SqlDataSourceSelectingEventArgs e)
        {

        }
    }
}
