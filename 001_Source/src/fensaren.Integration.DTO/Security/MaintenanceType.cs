/*
 * A maintenance category given as an id and a name.
 */
namespace fensaren.Integration.DTO.Security
{
    public class MaintenanceType
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
