using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services {
    /// <summary>
    /// Agent settings pushed to an agent. CompareTo reports which areas differ.
    /// </summary>
    public class AgentConfig {
        public AgentConfig() {
            // The default window is 06:30 to 12:00 of the creation day. Since CompareTo compares
            // full dates, default configs built on different days differ.
            StartTime = DateTime.Today.AddHours(6.5);
            EndTime = DateTime.Today.AddHours(12);
            AgentName = string.Empty;
            ServerName = String.Empty;
            // An empty credential rather than null, because CompareTo reads its fields without a
            // null check.
            ServerCredential = new NetworkCredential(String.Empty, String.Empty);
            TimeInterval = 0;
            NotOlderThen = 1; // Set to 1 for default behaviour
            AgentVersion = string.Empty;
            UpdateChannel = "Default";

            FilePatterns = new List<AgentConfigFilePattern>();
            Batches = new List<AgentBatch>();
            AgentFileLogins = new List<AgentFileLogin>();
        }

        /// <summary>
        /// Returns flags, one per area that differs. A null argument sets the data, pattern and
        /// batch flags but not the login or update channel flags.
        /// </summary>
        public AgentConfigCompareResult CompareTo(AgentConfig configObject) {
            if (configObject == null) return
                AgentConfigCompareResult.DifferentData |
                AgentConfigCompareResult.DifferentPatternConfig |
                AgentConfigCompareResult.DifferentBatchConfig;

            var result = AgentConfigCompareResult.Same;
            var sameData = true;
            var samePattern = true;
            var sameBatch = true;
            var sameLogin = true;
            // Ordinal and case-sensitive, so "default" and "Default" differ.
            var sameUpdateChannel = (this.UpdateChannel == configObject.UpdateChannel);

            // AgentKey is compared although the constructor leaves it null. ClientConfigKey,
            // ServerConfigKey and AgentVersion are never compared.
            sameData &= AgentKey == configObject.AgentKey;
            sameData &= AgentName == configObject.AgentName;
            sameData &= EndTime == configObject.EndTime;
            sameData &= NotOlderThen == configObject.NotOlderThen;
            sameData &= ServerCredential.Domain == configObject.ServerCredential.Domain;
            sameData &= ServerCredential.Password == configObject.ServerCredential.Password;
            sameData &= ServerCredential.UserName == configObject.ServerCredential.UserName;
            sameData &= ServerName == configObject.ServerName;
            sameData &= StartTime == configObject.StartTime;
            sameData &= TimeInterval == configObject.TimeInterval;

            // With the next line, a null list on exactly one side makes the patterns differ. Null
            // on both sides counts as the same.
            samePattern &= (FilePatterns != null || configObject.FilePatterns == null);
            samePattern &= (FilePatterns == null || configObject.FilePatterns != null);
            if (samePattern && FilePatterns != null) {
                // Items are matched by AgentFileId, not position, so order does not matter. The
                // first failed match ends the loop.
                samePattern &= FilePatterns.Count == configObject.FilePatterns.Count;
                foreach (var thisFilePattern in FilePatterns) {
                    var otherFilePattern = configObject.FilePatterns.FirstOrDefault(p => p.AgentFileId == thisFilePattern.AgentFileId);
                    if (otherFilePattern == null) {
                        samePattern = false;
                        break;
                    }
                    samePattern &= thisFilePattern.CompareTo(otherFilePattern);
                    if (!samePattern) break;
                }
            }

            // Batches and AgentFileLogins have no null check, so both sides must hold non-null
            // lists. Items are matched by id as for the patterns.
            sameBatch &= Batches.Count == configObject.Batches.Count;
            foreach (var batch in Batches) {
                var otherBatch = configObject.Batches.FirstOrDefault(p => p.AgentBatchId == batch.AgentBatchId);
                if (otherBatch == null) {
                    sameBatch = false;
                    break;
                }
                sameBatch &= batch.CompareTo(otherBatch);
                if (!sameBatch) break;
            }

            sameLogin &= AgentFileLogins.Count == configObject.AgentFileLogins.Count;
            foreach (var fileLogin in AgentFileLogins) {
                var otherFileLogin = configObject.AgentFileLogins.FirstOrDefault(p => p.LoginId == fileLogin.LoginId);
                if (otherFileLogin == null) {
                    sameLogin = false;
                    break;
                }
                sameLogin &= fileLogin.CompareTo(otherFileLogin);
                if (!sameLogin) break;
            }

            // The result stays Same only when every area matches. Several flags can be set
            // together.
            if (!sameData) result |= AgentConfigCompareResult.DifferentData;
            if (!samePattern) result |= AgentConfigCompareResult.DifferentPatternConfig;
            if (!sameBatch) result |= AgentConfigCompareResult.DifferentBatchConfig;
            if (!sameLogin) result |= AgentConfigCompareResult.DifferentAgentFileLogin;
            if (!sameUpdateChannel) result |= AgentConfigCompareResult.DifferentUpdateChannel;

            return result;
        }

        public string AgentKey { get; set; }

        public string AgentName { get; set; }

        public string ServerName { get; set; }

        public NetworkCredential ServerCredential { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        public int TimeInterval { get; set; }

        public int NotOlderThen { get; set; }

        public List<AgentConfigFilePattern> FilePatterns { get; set; }

        public List<AgentBatch> Batches { get; set; }

        public List<AgentFileLogin> AgentFileLogins { get; set; }

        public string ClientConfigKey { get; set; }

        public string ServerConfigKey { get; set; }

        public string AgentVersion { get; set; }

        public string UpdateChannel { get; set; }
    }
}
