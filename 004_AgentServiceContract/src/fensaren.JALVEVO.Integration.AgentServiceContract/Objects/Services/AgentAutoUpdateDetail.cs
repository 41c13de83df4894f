using System;

namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services {
    public class AgentAutoUpdateDetail {
        public int UpdateDetailId { get; set; }

        public int UpdateId { get; set; }

        public AutoUpdateType UpdateType { get; set; }

        public string SourceName { get; set; }

        public string DestinationName { get; set; }

        public string AdditionalInformation { get; set; }

        /// <summary>
        /// Strings start empty, so comparisons and concatenation need no null checks.
        /// </summary>
        public AgentAutoUpdateDetail() {
            UpdateDetailId = 0;
            UpdateId = 0;
            UpdateType = AutoUpdateType.File;
            SourceName = String.Empty;
            DestinationName = String.Empty;
            AdditionalInformation = String.Empty;
        }
    }
}
