using System.Collections.Generic;
using System.IO;
using System.Linq;
using fensaren.JALVEVO.Integration.AgentClientService.Core.AgentInstructions;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Clients;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;
using Xunit;

namespace Backend.Tests
{
    public class InstructionTests
    {
        [Fact]
        public void EachKnownCommandAnswersWithItsStatesAndUnknownOnesAreDropped()
        {
            var folder = TestServers.NewFolder("instructions");
            string missing = Path.Combine(folder, "missing"), doomed = Path.Combine(folder, "doomed.txt"),
                source = Path.Combine(folder, "source.txt"), copy = Path.Combine(folder, "copy.txt");
            File.WriteAllText(doomed, "x");
            File.WriteAllText(source, "copied");
            var responses = new List<BaseInstructionResponse>();
            var manager = new AgentInstructionManager();
            manager.OnInstructionResponse += (sender, e) => responses.Add(e.InstructionResponse);

            // "nonsense" is dropped, so three responses come back in command order, all carrying
            // InstructionId 3.
            manager.ProcessInstruction(new AgentInstruction
            {
                InstructionId = 3,
                InstructionCommandRaw = string.Format("tree={0};deletefile={0},{1};copy={2},{3};nonsense=1", missing, doomed, source, copy)
            });

            Assert.Equal(3, responses.Count);
            Assert.All(responses, p => Assert.Equal(3, p.InstructionId));
            var tree = Assert.IsType<TreeInstructionResponse>(responses[0]);
            // A tree of a missing folder fails and lists one entry that does not exist.
            Assert.False(tree.Successs);
            Assert.False(tree.FileSystem.Single().Exists);
            var deletion = Assert.IsType<DeleteFileInstructionResponse>(responses[1]);
            Assert.Equal(InstructionCommandName.DeleteFile, deletion.InstructionCommand);
            // Each path gets its own status, and the missing path does not stop the deletion of
            // the next one.
            Assert.False(deletion.DeletionStatus[missing]);
            Assert.True(deletion.DeletionStatus[doomed]);
            Assert.False(File.Exists(doomed));
            var copying = Assert.IsType<CopyFileInstructionResponse>(responses[2]);
            // Status is keyed by source; the value pairs the destination with its result.
            Assert.Equal(new KeyValuePair<string, bool>(copy, true), copying.CopyFileStatus[source]);
            Assert.Equal("copied", File.ReadAllText(copy));
        }
    }
}
