/*
 * Pairs a status id with a flag saying whether it is ignored.
 */
namespace fensaren.Integration.DTO.ImportStatus
{
    public class ImportStatusIgnore
    {
        public int StatusId { get; set; }
        public bool Ignored { get; set; }
    }
}
