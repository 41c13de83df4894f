/*
 * Holds one property's identity, chain and database link, display data and contract dates, plus
 * the import interfaces applied to it. Only members marked DataMember travel through data contract
 * serialization. Id, DatabaseId, Active and the other unmarked members are left out of that
 * payload.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Runtime.Serialization;

namespace fensaren.Integration.DTO.Settings
{
    [DataContract]
    public class Property
    {
        public string Id { get; set; }

        public int DatabaseId { get; set; }

        [DataMember]
        public string ChainName { get; set; }

        [DataMember]
        public Guid DatabaseGuid { get; set; }

        public int HierarchyId { get; set; }

        public DateTime? Active { get; set; }

        [DataMember]
        public string PropertyName { get; set; }

        public string InactiveMessage { get; set; }

        public string CargoBayEntry { get; set; }

        public string CargoBaySubEntry { get; set; }

        public string DDCollectorEntry { get; set; }

        public bool HasAgent { get; set; }

        public int KeepCopiedDays { get; set; }

        public DateTime? EarliestTime { get; set; }

        public string EditPropertyName { get; set; }

        [DataMember]
        public string Address { get; set; }

        [DataMember]
        public string Image { get; set; }

        [DataMember]
        public string ShortPropertyString { get; set; }
        /// <summary>
        /// Built on each read from the PropertyImageFolder application setting and Image, joined
        /// with a slash. For example, folder "img" and image "a.png" give "img/a.png". A missing
        /// setting formats as empty, giving "/a.png".
        /// </summary>
        public string ImagePreview
        {
            get
            {
                return string.Format("{0}/{1}", ConfigurationManager.AppSettings["PropertyImageFolder"], Image);
            }
            // The empty setter discards assignments, so the value always comes from configuration
            // and Image.
            set { }
        }

        public DateTime? ContractEndDate { get; set; }

        [DataMember]
        public List<AppliedImportInterface> ImportInterfaces { get; set; }
    }
}
