using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;

namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Clients {
    [DataContract]
    public class CopyFileInstructionResponse : BaseInstructionResponse {
        public CopyFileInstructionResponse() {
            CopyFileStatus = new Dictionary<String, KeyValuePair<String, Boolean>>();
        }

        /// <summary>
        /// Records one copy outcome per source path; a repeated source replaces the earlier entry
        /// instead of throwing on a duplicate key.
        /// </summary>
        public void SetCopyFileState(String srcPath, String destPath, bool success) {
            if (CopyFileStatus.ContainsKey(srcPath)) {
                CopyFileStatus[srcPath] = new KeyValuePair<string, bool>(destPath, success);
            }
            else {
                CopyFileStatus.Add(srcPath, new KeyValuePair<string, bool>(destPath, success));
            }
        }

        /// <summary>
        /// Key is the source path; the value pairs the destination path with its success flag.
        /// </summary>
        [DataMember]
        public Dictionary<String, KeyValuePair<String, Boolean>> CopyFileStatus { get; set; }
    }
}
