using System.Globalization;
using System.Linq;
using System.Threading;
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
            // Unknown names like "bogus" are dropped and names match regardless of case (GET gives
            // GetFile). Arguments split on commas, and "restart" without "=" has none.
            var commands = InstructionCommandBuilder.BuildInstructionCommands("tree=/a,/b;bogus=1;GET=/c;restart");

            Assert.Equal(new[] { InstructionCommandName.Tree, InstructionCommandName.GetFile, InstructionCommandName.RestartAgent },
                commands.Select(c => c.CommandName).ToArray());
            Assert.Equal(new[] { "/a", "/b" }, commands[0].CommandArguments.Select(a => a.ArgumentValue).ToArray());
            Assert.Empty(commands[2].CommandArguments);
            Assert.Empty(InstructionCommandBuilder.BuildInstructionCommands(""));
            // The empty "=" entry is dropped. Only the first "=" splits name from arguments, so
            // "/a=b" stays whole.
            var copy = InstructionCommandBuilder.BuildInstructionCommands("=;copy=/a=b,/c").Single();
            Assert.Equal(new[] { "/a=b", "/c" }, copy.CommandArguments.Select(a => a.ArgumentValue).ToArray());
        }

        [Fact]
        public void CompareToFlagsOnlyTheChangedParts()
        {
            // Three separate instances, so changing one leaves the original untouched.
            AgentConfig original = SampleConfig(), patternChanged = SampleConfig(), batchChanged = SampleConfig();
            patternChanged.FilePatterns[0].PatternReplace["x"] = "y";
            batchChanged.Batches[0].Commands[0].CommandText = "dir";

            Assert.Equal(AgentConfigCompareResult.Same, original.CompareTo(SampleConfig()));
            Assert.Equal(AgentConfigCompareResult.DifferentPatternConfig, original.CompareTo(patternChanged));
            Assert.Equal(AgentConfigCompareResult.DifferentBatchConfig, original.CompareTo(batchChanged));
            // Null FilePatterns on both sides compare as Same instead of throwing.
            Assert.Equal(AgentConfigCompareResult.Same, new AgentConfig { FilePatterns = null }.CompareTo(new AgentConfig { FilePatterns = null }));
        }

        [Fact]
        public void VersionNumberOrdersVersionsByEachElement()
        {
            var older = new AgentAutoUpdate { Version = 1, MajorBuild = 2, MinorBuild1 = 9, MinorBuild2 = 0 };
            var newer = new AgentAutoUpdate { Version = 1, MajorBuild = 2, MinorBuild1 = 10, MinorBuild2 = 0 };
            var nextMajor = new AgentAutoUpdate { Version = 1, MajorBuild = 3 };

            // Each element compares as a number: MinorBuild1 9 sorts below 10.
            Assert.True(older.VersionNumber < newer.VersionNumber);
            Assert.True(newer.VersionNumber < nextMajor.VersionNumber);
            // Each element after the first is padded to four digits.
            Assert.Equal("1.0002.0010.0000", newer.VersionString);
            Assert.True(new AgentGetAutoUpdateRequestMessage { Version = 1, MajorBuild = 2, MinorBuild1 = 9 }.VersionNumber < newer.VersionNumber);
            // MinorBuild2 left unset on the request gives the same number as 0 on the update.
            Assert.Equal(older.VersionNumber, new AgentGetAutoUpdateRequestMessage { Version = 1, MajorBuild = 2, MinorBuild1 = 9 }.VersionNumber);
            Assert.Equal("1.0002.0010.0000", new AgentGetAutoUpdateRequestMessage { Version = 1, MajorBuild = 2, MinorBuild1 = 10 }.VersionString);
        }

        [Fact]
        public void VersionNumberReadsTheNumberSeparatorOfTheCulture()
        {
            // Cultures from GetCultureInfo are read-only, so a clone is changed instead.
            var culture = (CultureInfo)CultureInfo.GetCultureInfo("en-US").Clone();
            culture.NumberFormat.CurrencyDecimalSeparator = ",";
            var previous = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = culture;
            try
            {
                // Four digits per element: 1, 2, 10, 3 give 1.0002 0010 0003 = 1.000200100003, the
                // same as under en-US.
                Assert.Equal(1.000200100003, new AgentAutoUpdate { Version = 1, MajorBuild = 2, MinorBuild1 = 10, MinorBuild2 = 3 }.VersionNumber);
                Assert.Equal(1.000200100003, new AgentGetAutoUpdateRequestMessage { Version = 1, MajorBuild = 2, MinorBuild1 = 10, MinorBuild2 = 3 }.VersionNumber);
            }
            finally
            {
                // The thread's culture is restored even when an assertion fails, so later tests
                // run under their usual culture.
                Thread.CurrentThread.CurrentCulture = previous;
            }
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
