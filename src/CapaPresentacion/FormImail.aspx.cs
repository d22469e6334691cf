/*
 * Sends an email from a web form: the first load fills sender and subject from the query string,
 * and the send button looks up the sender's name, refuses unregistered senders, then sends and
 * reports the result.
 */
using System;
using System.Net.Mail;
using WACumpleañosAniver.CapaNegocios;

namespace WACumpleañosAniver.CapaPresentacion
{
    public partial class WFormImail : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only on first load, so user edits survive postbacks.
            if (!IsPostBack)
            {
                TxtDe.Text = Request.QueryString["De"];
                TxtAsunto.Text = Request.QueryString["Asunto"];
            }
        }

        protected void BtnEnviar_Click(object sender, EventArgs e)
        {
            ClassNegocio negocio = new ClassNegocio();
            negocio.ConexionBD();
            String vNombre = negocio.ConsultaEmpleado(TxtDe.Text);
            // An empty name means the sender was not found.
            if (vNombre == "")
            {
                LblResultado.Text = "El remitente no es un empleado registrado.";
                return;
            }
            try
            {
                MailMessage mensaje = new MailMessage(new MailAddress(TxtDe.Text, vNombre), new MailAddress(TxtPara.Text));
                mensaje.Subject = TxtAsunto.Text;
                mensaje.Body = TxtMensaje.Text;
                new SmtpClient().Send(mensaje);
                LblResultado.Text = "El correo fue enviado.";
            }
            catch (Exception ex)
            {
                // Malformed addresses and SMTP errors both end here and show in the label.
                LblResultado.Text = "No se pudo enviar el correo: " + ex.Message;
            }
        }
    }
}
