/*
 * Pairs a database id with its name; a new item holds 0 and an empty name.
 */
namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    public class DatabaseInfoItem
    {
        #region Properties

        public int DatabaseId { get; set; }

        public string DatabaseName { get; set; }

        #endregion

        #region Constructor

        public DatabaseInfoItem()
        {
            DatabaseId = 0;
            DatabaseName = string.Empty;
        }

        #endregion
    }
}
