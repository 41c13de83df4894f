/*
 * Holds a password hash, its salt and a hash type string.
 */
namespace fensaren.Integration.DTO.Syncplifyme
{
    public class PasswordInfo
    {
        public string PassHash { get; set; }
        public string Salt { get; set; }
        public string PHType { get; set; }
    }
}
