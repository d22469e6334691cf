namespace WACumpleañosAniver.CapaPresentacion
{
    public partial class WFormImail
    {
        protected global::System.Web.UI.WebControls.TextBox TxtDe;

        protected global::System.Web.UI.WebControls.TextBox TxtPara;

        protected global::System.Web.UI.WebControls.TextBox TxtAsunto;

        protected global::System.Web.UI.WebControls.TextBox TxtMensaje;

        protected global::System.Web.UI.WebControls.Label LblResultado;
    }
}
