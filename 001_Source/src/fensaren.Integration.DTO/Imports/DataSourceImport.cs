/*
 * One import record; the mapping id, date and interface version may each be null.
 */
using System;

namespace fensaren.Integration.DTO.Imports
{
    public class DataSourceImport
    {
        public int Id { get; set; }
        public int? ImportMappingId { get; set; }
        public DateTime? ImportDate { get; set; }
        public int? InterfaceVersion { get; set; }
    }
}
