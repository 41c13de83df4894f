/*
 * Auto-update request that carries the agent's version as four integers and formats them as a
 * dotted string or as a double. Three of the parts pass through MathHelpers.GetVersionElement
 * before formatting, while Version is used as it is.
 */
namespace fensaren.JALVEVO.Integration.AgentServiceContract.Messages
{
    using System;
    using System.Globalization;
    using System.Runtime.Serialization;

    using fensaren.JALVEVO.Integration.CommonLib.Helpers;

    public class AgentGetAutoUpdateRequestMessage : WSRequestMessage
    {
        public AgentGetAutoUpdateRequestMessage()
            : base() 
        {  }
        #region Properties

        [DataMember]
        public int MajorBuild { get; set; }

        [DataMember]
        public int MinorBuild1 { get; set; }

        [DataMember]
        public int MinorBuild2 { get; set; }

        [DataMember]
        public int Version { get; set; }

        /// <summary>
        /// These private computed properties have no DataMember attribute, so they are not
        /// serialized and are rebuilt from the integer members on each read.
        /// </summary>
        private string MajorBuildString
        {
            get { return MathHelpers.GetVersionElement(this.MajorBuild); }
        }

        private string MinorBuild1String
        {
            get { return MathHelpers.GetVersionElement(this.MinorBuild1); } 
        }

        private string MinorBuild2String
        {
            get { return MathHelpers.GetVersionElement(this.MinorBuild2); }
        }

        public string VersionString
        {
            get
            {
                // Version comes first, then MajorBuild, MinorBuild1 and MinorBuild2, so the member
                // named Version supplies the leading number.
                return string.Format("{0}.{1}.{2}.{3}", 
                    this.Version, this.MajorBuildString, this.MinorBuild1String, this.MinorBuild2String);
            }
        }

        public double VersionNumber
        {
            get
            {
                // The separator comes from the current culture, and double.Parse without a
                // provider also uses the current culture, so the two agree. For example, with
                // Version 2 and element strings "01", "02" and "03", an en-US culture gives
                // "2.010203", which parses to 2.010203. Any element text that is not digits makes
                // the parse fail.
                NumberFormatInfo nfi = CultureInfo.CurrentCulture.NumberFormat;
                return double.Parse(string.Format(
                        "{0}{1}{2}", this.Version, nfi.NumberDecimalSeparator,
                        string.Format(
                            "{0}{1}{2}", 
                            this.MajorBuildString, this.MinorBuild1String,
                            this.MinorBuild2String
                    )
                    )
                );
            }
        }

        #endregion
    }
}
