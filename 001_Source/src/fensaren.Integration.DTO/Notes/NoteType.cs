namespace fensaren.Integration.DTO.Notes
{
    public class NoteType
    {
        public int NoteTypeId { get; set; }
        public string NoteTypeName { get; set; }
        public string Description { get; set; }
    }
}
