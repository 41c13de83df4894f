/*
 * Snapshot of a note's contents and type at one change, keyed by its own Guid and linked to the
 * note through NoteId.
 */
using System;

namespace fensaren.Integration.DTO.Notes
{
    public class NoteHistory
    {
        public Guid NotesHistoryId { get; set; }
        public string ModifiedBy { get; set; }
        public Guid NoteId { get; set; }
        public int NoteTypeId { get; set; }
        public DateTime ModifiedDate { get; set; }
        public bool Active { get; set; }
        public string Contents { get; set; }
    }
}
