/*
 * Contact data for a hotel. It holds the hotel's own contacts, the contact records of its agents,
 * and a default contact taken from the first entry.
 */
using System;
using System.Collections.Generic;

namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    public class HotelContactInfoItem
    {
        #region Properties

        public int HotelId { get; set; }
        public int DatabaseId { get; set; }
        public string HotelGuid { get; set; }
        public List<ContactInfoItem> Contacts { get; set; }
        public List<AgentContactInfoItem> AgentContacts { get; set; }
        /// <summary>
        /// Reading this on an empty Contacts list adds a blank contact and returns it, changing
        /// Count from 0 to 1.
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
        /// Both lists start empty, so DefaultContact and loops over AgentContacts work on a new
        /// item.
        /// </summary>
        public HotelContactInfoItem()
        {
            HotelId = 0;
            DatabaseId = 0;
            HotelGuid = String.Empty;
            Contacts = new List<ContactInfoItem>();
            AgentContacts = new List<AgentContactInfoItem>();
        }
        #endregion
    }
}
