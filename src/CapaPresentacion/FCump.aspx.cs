/*
 * Page code for the birthdays grid, which works like the anniversaries page except for the
 * subject. Selecting any row redirects to FormImail.aspx with the same fixed De and Asunto query
 * values, whichever row was chosen.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Web.Security;

namespace WACumpleañosAniver.CapaPresentacion
{
    public partial class WFCump : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void GridView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            string vFrom = "Hola";
            string vSubject = "FELICIDADES POR TU CUMPLEAÑOS";
            Response.Redirect("http://localhost:38534/CapaPresentacion/FormImail.aspx?De=" + vFrom + "&Asunto=" + vSubject);
        }
    }
}
