/*
 * Plain data holders for employee lookups. Entidad_Consulta_Emp carries the full name and e-mail,
 * and its property names match the column aliases in the ClassDato query. Usuario carries only the
 * e-mail.
 */
namespace WACumpleañosAniver.Entidades
{
   public class Entidad_Consulta_Emp
    {
        public string emp_nombre_completo { set; get; }
        public string emp_correo { set; get; }

        public Entidad_Consulta_Emp() { }

        public Entidad_Consulta_Emp(string emp_nombre_completo, string emp_correo)
        {
            this.emp_nombre_completo = emp_nombre_completo;
            this.emp_correo = emp_correo;
        }
    }

    public class Usuario
    {
        public string emp_correo { set; get; }

        public Usuario() { }

        public Usuario(string emp_correo)
        {
            this.emp_correo = emp_correo;
        }
    }
}
