/*
 * Holds a user's login and display name as mapped from USUARIO.
 */
namespace CajaLogica
{
    public class clsUsuario
    {
        public string USU_USUARIO { get; set; }
        public string USU_NOMBRE { get; set; }
    }
}
