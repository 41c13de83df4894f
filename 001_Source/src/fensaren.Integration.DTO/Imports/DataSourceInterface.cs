/*
 * Describes an interface code with flags for the import kinds it handles; Visible is nullable, so
 * "unset" differs from false.
 */
namespace fensaren.Integration.DTO.Imports
{
    public class DataSourceInterface
    {
        public string InterfaceCode { get; set; }
        public string Description { get; set; }
        public bool ImportOtb { get; set; }
        public bool ImportActual { get; set; }
        public bool? Visible { get; set; }
        public bool ImportTks { get; set; }
        public bool OnDemand { get; set; }
    }
}
