/*
 * Pairs a source system id with its name.
 */
namespace fensaren.Integration.DTO.Settings
{
    public class ImportSourceSystem
    {
        public int SourceSystemId { get; set; }

        public string SourceSystemName { get; set; }
    }
}
