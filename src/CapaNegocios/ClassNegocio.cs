/*
 * A business layer that passes calls through to ClassDato. Each method forwards to the data-layer
 * method of the same name on one private ClassDato instance, so ConexionBD must be called on the
 * same ClassNegocio before ConsultaEmpleado. Failures are rewrapped with a business-layer message,
 * so a data error arrives wrapped twice.
 */
using System;
using WACumpleañosAniver.CapaDato;


namespace WACumpleañosAniver.CapaNegocios
{
   public class ClassNegocio
    {

        private ClassDato AccesoCapaDatos = new ClassDato();
       

        public void ConexionBD()
         {
            try
            {
                AccesoCapaDatos.ConexionBD();
            }
            catch (Exception ex)
            {
                throw new Exception("Se generó el siguiente error ConexionBD/Capa de negocios: " + ex);
            }

        }//Fin de ConexionBD

        public String ConsultaEmpleado(String correoEmisor)
        {
            try
            {

                return AccesoCapaDatos.ConsultaEmpleado(correoEmisor);
            }
            catch (Exception ex)
            {
                throw new Exception("Se generó el siguiente error ConsultaEmpleado/Capa de negocios: " + ex);
            }
        }//Fin de ConsultaEmpleado

    }//Fin de Class CapaNegocios
}//Fin de CapaNegocios
