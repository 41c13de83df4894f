/*
 * Nine boolean permissions covering file get, put, delete, modify and rename, and directory list,
 * make, delete and rename. Each defaults to false, so a new instance allows nothing until a flag
 * is set.
 */
namespace fensaren.Integration.DTO.Syncplifyme
{
    public class Permissions
    {
        public bool canGetFile { get; set; }
        public bool canPutFile { get; set; }
        public bool canDelFile { get; set; }
        public bool canModFile { get; set; }
        public bool canRenFile { get; set; }
        public bool canListDir { get; set; }
        public bool canMakeDir { get; set; }
        public bool canDelDir { get; set; }
        public bool canRenDir { get; set; }
    }
}
