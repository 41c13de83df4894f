using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;

namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Clients {
    [DataContract]
    public class DeleteFileInstructionResponse : BaseInstructionResponse {
        public DeleteFileInstructionResponse() {
            DeletionStatus = new Dictionary<String, Boolean>();
        }

        /// <summary>
        /// Keyed by full path; calling again for the same path overwrites the earlier result rather
        /// than throwing.
        /// </summary>
        public void SetDeletionState(String fullPath, bool success) {
            if (DeletionStatus.ContainsKey(fullPath)) {
                DeletionStatus[fullPath] = success;
            }
            else {
                DeletionStatus.Add(fullPath, success);
            }
        }

        [DataMember]
        public Dictionary<String, Boolean> DeletionStatus { get; set; }
    }
}
