using System.Linq;
using fensaren.JALVEVO.Integration.AgentServiceContract.Messages;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Builders;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;
using Xunit;

namespace Backend.Tests
{
    public class ContractTests
    {
        [Fact]
        public void BuilderParsesEachKnownCommandWithItsArguments()
        {
            var commands = InstructionCommandBuilder.BuildInstructionCommands("tree=/a,/b;bogus=1;GET=/c;restart");

            Assert.Equal(new[] { InstructionCommandName.Tree, InstructionCommandName.GetFile, InstructionCommandName.RestartAgent },
                commands.Select(c => c.CommandName).ToArray());
            Assert.Equal(new[] { "/a", "/b" }, commands[0].CommandArguments.Select(a => a.ArgumentValue).ToArray());
            Assert.Empty(commands[2].CommandArguments);
            Assert.Empty(InstructionCommandBuilder.BuildInstructionCommands(""));
        }

        [Fact]
        public void CompareToFlagsOnlyTheChangedParts()
        {
            AgentConfig original = SampleConfig(), patternChanged = SampleConfig(), batchChanged = SampleConfig();
            patternChanged.FilePatterns[0].PatternReplace["x"] = "y";
            batchChanged.Batches[0].Commands[0].CommandText = "dir";

            Assert.Equal(AgentConfigCompareResult.Same, original.CompareTo(SampleConfig()));
            Assert.Equal(AgentConfigCompareResult.DifferentPatternConfig, original.CompareTo(patternChanged));
            Assert.Equal(AgentConfigCompareResult.DifferentBatchConfig, original.CompareTo(batchChanged));
        }

        [Fact]
        public void VersionNumberOrdersVersionsByEachElement()
        {
            var older = new AgentAutoUpdate { Version = 1, MajorBuild = 2, MinorBuild1 = 9, MinorBuild2 = 0 };
            var newer = new AgentAutoUpdate { Version = 1, MajorBuild = 2, MinorBuild1 = 10, MinorBuild2 = 0 };
            var nextMajor = new AgentAutoUpdate { Version = 1, MajorBuild = 3 };

            Assert.True(older.VersionNumber < newer.VersionNumber);
            Assert.True(newer.VersionNumber < nextMajor.VersionNumber);
            Assert.Equal("1.0002.0010.0000", newer.VersionString);
            Assert.True(new AgentGetAutoUpdateRequestMessage { Version = 1, MajorBuild = 2, MinorBuild1 = 9 }.VersionNumber < newer.VersionNumber);
            Assert.Equal(older.VersionNumber, new AgentGetAutoUpdateRequestMessage { Version = 1, MajorBuild = 2, MinorBuild1 = 9 }.VersionNumber);
        }

        private static AgentConfig SampleConfig()
        {
            var config = new AgentConfig { AgentKey = "k" };
            config.FilePatterns.Add(new AgentConfigFilePattern { AgentFileId = 1, SourcePattern = "*.csv", FolderPath = { "/in" } });
            config.Batches.Add(new AgentBatch { AgentBatchId = 1, Commands = { new AgentBatchCommand { BatchCommandId = 1, CommandText = "echo" } } });
            return config;
        }
    }
}
