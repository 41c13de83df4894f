/*
 * Contact details for a hotel or an agent, with string fields that default to empty.
 */
namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    public class ContactInfoItem
    {
        #region Properties

        public string Address { get; set; }
        public string Comment { get; set; }
        public int ContactId { get; set; }
        public string ContactName { get; set; }
        public string Culture { get; set; }
        public string Email { get; set; }
        public string Phone { get; set; }
        public bool ReceiveEmail { get; set; }
        public double CheckAfter { get; set; }

        #endregion
        #region Constructor

        /// <summary>
        /// Every string starts empty rather than null. ReceiveEmail is left false, and CheckAfter
        /// starts at 7.5.
        /// </summary>
        public ContactInfoItem()
        {
            ContactId = 0;
            ContactName = string.Empty;
            Email = string.Empty;
            Address = string.Empty;
            Phone = string.Empty;
            Comment = string.Empty;
            Culture = string.Empty;
            CheckAfter = 7.5;
        }
        #endregion
    }
}
