/*
 * One time-keeping category of an import mapping, keyed by a source identifier, with productive,
 * non-productive and cost rates and with ignored and mapped flags.
 */
namespace fensaren.Integration.DTO.Imports.Tks
{
    public class DataSourceTksCategory
    {
        public int ImportMappingId { get; set; }
        public string SourceIdentifier { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public bool Ignored { get; set; }
        public decimal ProductiveRate { get; set; }
        public decimal NonProductiveRate { get; set; }
        public decimal CostRate { get; set; }
	    public bool Mapped { get; set; }
    }
}
