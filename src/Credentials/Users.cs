/*
 * Carries one user's email and password as two settable strings.
 */
namespace BralaRa.Credentials
{
    public class Users
    {
        public string Email { get; set; }
        public string Password { get; set; }
    }
}
