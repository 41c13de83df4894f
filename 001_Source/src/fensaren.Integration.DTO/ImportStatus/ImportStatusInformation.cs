/*
 * Display form of a status entry: guids and dates are held as strings, together with chain,
 * property and interface names and the status type's name and description.
 */
namespace fensaren.Integration.DTO.ImportStatus
{
    public class ImportStatusInformation
    {
        public int StatusId { get; set; }
        public string ChainGuid { get; set; }
        public string ChainName { get; set; }
        public string PropertyGuid { get; set; }
        public string PropertyName { get; set; }
        public string InterfaceCode { get; set; }
        public string InterfaceDescription { get; set; }
        public string StatusDate { get; set; }
        public string StatusTTL { get; set; }
        public int StatusTypeID { get; set; }
        public string TypeName { get; set; }
        public string Description { get; set; }
        public bool Ignored { get; set; }
    }
}
