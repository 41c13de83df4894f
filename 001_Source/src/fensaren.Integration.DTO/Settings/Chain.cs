/*
 * Holds a chain's database connection details, web home and contact information, together with its
 * database server. It also derives a ready-made HTML link from the web home address.
 */
using System;

namespace fensaren.Integration.DTO.Settings
{
    public class Chain
    {
        public int? DatabaseId { get; set; }
        public string ChainName { get; set; }
        public int DatabaseServerId { get; set; }
        public string SourceDatabase { get; set; }
        public string DbUserName { get; set; }
        public string DbPassword { get; set; }
        public string WebHome { get; set; }
        public string WebHomeLink
        {
            get
            {
                if (string.IsNullOrEmpty(WebHome))
                {
                    return string.Empty;
                }
                else
                {
                    //in case that webhome doesn't have a http or https. then append the https to the string
                    return string.Format("<a href='{0}' target='_blank'>{0}</a>", 
                        !(WebHome.StartsWith("http://") || WebHome.StartsWith("https://")) ? "https://" + WebHome : WebHome);
                }
            }

            // The setter discards its value, so WebHomeLink always reflects WebHome and cannot be
            // overwritten.
            set
            {
            }
        }

        public string ContactName { get; set; }

        public string ContactEmail { get; set; }

        public string ContactPhone { get; set; }

        public string ContactDirect { get; set; }

        public Guid DatabaseGuid { get; set; }
        public bool Active { get; set; }

        public DatabaseServer DatabaseServer { get; set; }
    }
}
