/*
 * Contact data for one agent of a hotel, with a list of contacts whose first entry serves as the
 * default contact.
 */
using System;
using System.Collections.Generic;
namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    public class AgentContactInfoItem
    {
        #region Properties

        public int HotelId { get; set; }
        public int DatabaseId { get; set; }
        public string HotelGuid { get; set; }
        public int AgentId { get; set; }
        public string AgentName { get; set; }
        public List<ContactInfoItem> Contacts { get; set; }
        /// <summary>
        /// Reading this on an empty list adds a blank ContactInfoItem and returns it, so a plain
        /// read can grow Contacts from 0 to 1 entries.
        /// </summary>
        public ContactInfoItem DefaultContact
        {
            get
            {
                if (Contacts.Count == 0)
                {
                    Contacts.Add(new ContactInfoItem());
                }
                return Contacts[0];
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Contacts starts as an empty list, so DefaultContact can be read straight away on a new
        /// item.
        /// </summary>
        public AgentContactInfoItem()
        {
            HotelId = 0;
            DatabaseId = 0;
            HotelGuid = String.Empty;
            AgentName = String.Empty;
            Contacts = new List<ContactInfoItem>();
        }
        #endregion
    }
}
