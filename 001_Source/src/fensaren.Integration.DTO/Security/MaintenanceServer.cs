/*
 * Links a maintenance entry to one affected server by id.
 */
namespace fensaren.Integration.DTO.Security
{
    public class MaintenanceServer
    {
        public int MaintenanceId { get; set; }

        public int ServerId { get; set; }
    }
}
