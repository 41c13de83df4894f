/*
 * Assigns a role, by name, to a user identified by email.
 */
namespace fensaren.Integration.DTO.Security
{
    public class UserRole
    {
        public string Email { get; set; }

        public string Role { get; set; }
    }
}
