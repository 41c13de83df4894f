/*
 * Records one change to a note type: its name and description, the email of the user who changed
 * it, and when.
 */
using System;

namespace fensaren.Integration.DTO.Notes
{
    public class NoteTypeHistory
    {
        public Guid NotesTypeHistoryId { get; set; }
        public string UserEmail { get; set; }
        public int NoteTypeId { get; set; }
        public DateTime ModifiedDate { get; set; }
        public string NoteTypeName { get; set; }
        public string Description { get; set; }
    }
}
