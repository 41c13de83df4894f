/*
 * Links a maintenance entry to one affected database by its Guid.
 */
using System;

namespace fensaren.Integration.DTO.Security
{
    public class MaintenanceDatabase
    {
        public int MaintenanceId { get; set; }

        public Guid DatabaseGuid { get; set; }
    }
}
