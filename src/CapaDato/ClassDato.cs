/*
 * Reads employee data from SQL Server through one SqlConnection held by ClassDato. ConexionBD must
 * run first, because it creates the connection from the NOMDB connection string, and Conecta and
 * Desconectar use that connection. ConsultaEmpleado calls Conecta to open the connection, runs a
 * parameterized lookup by e-mail, and then calls Desconectar to close it. Every method wraps a
 * failure in a new Exception whose message names the method and the layer and includes the
 * original exception's text.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using WACumpleañosAniver.Entidades;

namespace WACumpleañosAniver.CapaDato
{
    public class ClassDato
    {
        private String CadenaConexion;
        public SqlConnection objConexion;
        private DbProviderFactory Fabrica;
        public void ConexionBD()
        {
            try
            {
                objConexion = new SqlConnection();
                String Proveedor = "System.Data.SqlClient";
                // ConnectionStrings returns null when there is no NOMDB entry, so reading
                // ConnectionString then throws, and the catch below rethrows it.
                CadenaConexion = System.Configuration.ConfigurationManager.ConnectionStrings["NOMDB"].ConnectionString;
                Fabrica = DbProviderFactories.GetFactory(Proveedor);
                objConexion.ConnectionString = CadenaConexion;

            }
            catch (Exception ex)
            {
                throw new Exception("Error al cargar con la base de dato: " + ex);
            }
        }//Fin de ConexionBD
        public void Conecta()
        {
            try
            {
                // Open is called only when the state is Closed. An already open connection is
                // reused, because calling Open on it would throw.
                if (objConexion.State == System.Data.ConnectionState.Closed)
                {
                    objConexion.Open();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Se generó el siguiente error en Conecta/Capa de dato: " + ex);
            }
        }

        public void Desconectar()
        {
            try
            {
                if (objConexion.State == System.Data.ConnectionState.Open)
                {
                    objConexion.Close();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Se generó el siguiente error en Desconectar/Capa de dato: " + ex);
            }
        }
        //consulta el nombre completo del empleado
        public String ConsultaEmpleado(String correoEmisor)
        {

            try
            {
                String Nombre = "";
                Conecta();
                SqlCommand command = new SqlCommand();
                command.Connection = objConexion;
                command.CommandText = "SELECT Nombres +' '+ Apellidos AS emp_nombre_completo,  Email AS emp_correo from vIEWEmpleadosQV  where Email = @correo";
                // A null address is sent as an empty string.
                command.Parameters.AddWithValue("@correo", correoEmisor ?? "");
                SqlDataReader dr = command.ExecuteReader();
                // Each row overwrites Nombre, so when several employees share the address, the
                // last row read wins. When no row matches, the method returns the empty string.
                while (dr.Read())
                {
                    Nombre = dr.GetString(0);

                }
                Desconectar();
                return Nombre;
            }
            catch (Exception ex)
            {
                throw new Exception("Se generó el siguiente error en ConsultaEmpleado/Capa de dato: " + ex);
            }
        }

    }//Fin de Class CapaDato
}//Fin de CapaDato
