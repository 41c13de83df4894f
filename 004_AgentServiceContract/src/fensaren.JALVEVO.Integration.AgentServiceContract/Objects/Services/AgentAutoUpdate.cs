using System;
using System.Collections.Generic;
using System.Globalization;
using fensaren.JALVEVO.Integration.CommonLib.Helpers;

namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services {
    /// <summary>
    /// An update definition: target version, channels, an active window and the detail list.
    /// </summary>
    public class AgentAutoUpdate {
        public int UpdateId { get; set; }

        public string UpdateName { get; set; }

        public string UpdateDescription { get; set; }

        public DateTime ActiveFrom { get; set; }

        public DateTime ActiveTo { get; set; }

        public int Version { get; set; }

        public int MajorBuild { get; set; }

        public int MinorBuild1 { get; set; }

        public int MinorBuild2 { get; set; }

        public string UpdateChannel { get; set; }

        /// <summary>
        /// Not persisted since it never will be accepted as client version
        /// </summary>
        public string[] UpdateChannels {
            // An empty or whitespace channel means "Default". Otherwise it is split on commas
            // without trimming, so "Default, Beta" gives "Default" and " Beta".
            get {
                if (string.IsNullOrWhiteSpace(this.UpdateChannel))
                    return new[] { "Default" };
                return this.UpdateChannel.Split(',');
            }
        }

        private string MajorBuildString { get { return MathHelpers.GetVersionElement(MajorBuild); } }

        private string MinorBuild1String { get { return MathHelpers.GetVersionElement(MinorBuild1); } }

        private string MinorBuild2String { get { return MathHelpers.GetVersionElement(MinorBuild2); } }

        /// <summary>
        /// Inclusive at both ends and in local time. The constructor sets ActiveFrom to MaxValue
        /// and ActiveTo to MinValue, so a new instance is never active until both are set.
        /// </summary>
        public bool Active { get { return ActiveFrom <= DateTime.Now && DateTime.Now <= ActiveTo; } }

        public List<AgentAutoUpdateDetail> UpdateDetails { get; set; }

        public string VersionString {
            get { return String.Format("{0}.{1}.{2}.{3}", Version, MajorBuildString, MinorBuild1String, MinorBuild2String); }
        }

        /// <summary>
        /// Same scheme as the request message, e.g. Version 2 with elements "05", "1", "3" gives
        /// 2.0513. Parsed with the current culture.
        /// </summary>
        public double VersionNumber {
            get {
                var numberFormat = CultureInfo.CurrentCulture.NumberFormat;
                return Double.Parse(String.Format("{0}{1}{2}", Version, numberFormat.NumberDecimalSeparator, String.Format("{0}{1}{2}", MajorBuildString, MinorBuild1String, MinorBuild2String)));
            }
        }

        public AgentAutoUpdate() {
            UpdateId = 0;
            UpdateName = String.Empty;
            UpdateDescription = String.Empty;
            ActiveFrom = DateTime.MaxValue;
            ActiveTo = DateTime.MinValue;
            Version = 0;
            MajorBuild = 0;
            MinorBuild1 = 0;
            MinorBuild2 = 0;
            UpdateDetails = new List<AgentAutoUpdateDetail>();
            // Matches the fallback used by UpdateChannels.
            UpdateChannel = "Default";
        }
    }
}
