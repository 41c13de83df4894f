using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;

namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services {
    public class AgentConfigFilePattern {
        public AgentConfigFilePattern() {
            AgentKey = String.Empty;
            FolderPath = new List<String>();
            Extension = String.Empty;
            SourcePattern = String.Empty;
            TargetPattern = String.Empty;
            NotOlderThen = 1; //Set to 1 for default behaivour
            PatternReplace = new Dictionary<string, string>();
        }

        /// <summary>
        /// Compares every setting except AgentFileId and ReplaceRaw; otherPattern must not be null.
        /// FolderPath and PatternReplace are compared as sets of entries, ignoring order.
        /// </summary>
        public bool CompareTo(AgentConfigFilePattern otherPattern) {
            var same = true;
            same &= AgentKey == otherPattern.AgentKey;
            same &= DeleteAfterDone == otherPattern.DeleteAfterDone;
            same &= Extension == otherPattern.Extension;
            same &= FileGroupId == otherPattern.FileGroupId;
            same &= HotelId == otherPattern.HotelId;
            same &= InstructionId == otherPattern.InstructionId;
            same &= NotOlderThen == otherPattern.NotOlderThen;
            same &= SourcePattern == otherPattern.SourcePattern;
            same &= TargetPattern == otherPattern.TargetPattern;

            same &= FolderPath.Count == otherPattern.FolderPath.Count;
            if (!same) return false;
            // Paths of this pattern that are absent from the other; List.Contains compares strings
            // case-sensitively.
            var sameFolderPath = FolderPath.Where(folderPath => !otherPattern.FolderPath.Contains(folderPath));
            same &= sameFolderPath.Count() == 0;
            if (!same) return false;

            same &= PatternReplace.Count == otherPattern.PatternReplace.Count;
            if (!same) return false;
            // Entries whose key is missing from the other map or whose value differs. With equal
            // counts, an empty result means both maps hold the same pairs.
            var samePatternReplace =
                PatternReplace.Where(
                    patternReplace => !(otherPattern.PatternReplace.ContainsKey(patternReplace.Key) &&
                                        otherPattern.PatternReplace[patternReplace.Key] == patternReplace.Value));
            same &= samePatternReplace.Count() == 0;

            return same;
        }

        public int AgentFileId { get; set; }

        public string AgentKey { get; set; }

        public bool DeleteAfterDone { get; set; }

        public string Extension { get; set; }

        public int FileGroupId { get; set; }

        public List<string> FolderPath { get; set; }

        public string HotelId { get; set; }

        public int InstructionId { get; set; }

        public int NotOlderThen { get; set; }

        public Dictionary<string, string> PatternReplace { get; set; }

        /// <summary>
        /// Not persisted
        /// </summary>
        public string ReplaceRaw { get; set; }

        public string SourcePattern { get; set; }

        public string TargetPattern { get; set; }
    }
}
