/*
 * A role identified only by its name.
 */
namespace fensaren.Integration.DTO.Security
{
    public class Role
    {
        public string Name { get; set; }
    }
}
