using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using fensaren.JALVEVO.Integration.AgentClientService.Core.AutoUpdate;
using fensaren.JALVEVO.Integration.AgentClientService.Core.LocalServices;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Builders;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Clients;
using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;
using fensaren.JALVEVO.Integration.CommonLib.Helpers;

namespace fensaren.JALVEVO.Integration.AgentClientService.Core.AgentInstructions
{
    /// <summary>
    /// Carries out the commands of the instructions sent by the agent server;
    /// the response of each command is handed on through OnInstructionResponse.
    /// </summary>
    public class AgentInstructionManager
    {
        /// <summary>
        /// Raised with the response of each processed command.
        /// </summary>
        public event EventHandler<InstructionResponseEventArgs> OnInstructionResponse;

        /// <summary>
        /// Gets or sets the configuration the agent runs with.
        /// </summary>
        public AgentConfig AgentConfiguration { get; set; }

        /// <summary>
        /// Processes the commands of an instruction: its InstructionCommands, else those built from InstructionCommandRaw.
        /// </summary>
        /// <param name="instruction">instruction from the agent server.</param>
        public void ProcessInstruction(AgentInstruction instruction)
        {
            var commands = instruction.InstructionCommands != null && instruction.InstructionCommands.Count > 0
                ? instruction.InstructionCommands
                : InstructionCommandBuilder.BuildInstructionCommands(instruction.InstructionCommandRaw);

            foreach (var command in commands)
            {
                BaseInstructionResponse response;
                try
                {
                    response = ProcessCommand(instruction, command);
                }
                catch (Exception ex)
                {
                    JALVEVOLogging.DefaultInstance.LogException(string.Format("Cannot process instruction command {0}", command.CommandName), ex);
                    continue;
                }
                if (response == null)
                {
                    continue;
                }

                response.InstructionId = instruction.InstructionId;
                response.InstructionCommand = command.CommandName;
                if (OnInstructionResponse != null)
                {
                    OnInstructionResponse(this, new InstructionResponseEventArgs(response));
                }
            }
        }

        private BaseInstructionResponse ProcessCommand(AgentInstruction instruction, InstructionCommand command)
        {
            var arguments = command.CommandArguments.Select(p => p.ArgumentValue).ToList();
            switch (command.CommandName)
            {
                case InstructionCommandName.Tree:
                    var treeResponse = new TreeInstructionResponse();
                    foreach (var folderPath in arguments)
                    {
                        var folder = new DirectoryInfo(folderPath);
                        treeResponse.Successs &= folder.Exists;
                        treeResponse.FileSystem.Add(GetFolderInfo(folder));
                    }
                    return treeResponse;

                case InstructionCommandName.GetFile:
                    var getFileResponse = new GetFileInstructionResponse { FullPaths = new Dictionary<string, bool>() };
                    foreach (var filePath in arguments)
                    {
                        getFileResponse.FullPaths[filePath] = false;
                    }
                    return getFileResponse;

                case InstructionCommandName.PutFile:
                    var putFileResponse = new PutFileInstructionResponse();
                    for (int i = 0; i + 1 < arguments.Count; i += 2)
                    {
                        putFileResponse.FileInfos[arguments[i]] = new AgentRemoteFileInfo
                        {
                            FullName = arguments[i + 1],
                            Name = Path.GetFileName(arguments[i + 1])
                        };
                    }
                    return putFileResponse;

                case InstructionCommandName.DeleteFile:
                    var deleteFileResponse = new DeleteFileInstructionResponse();
                    foreach (var filePath in arguments)
                    {
                        deleteFileResponse.SetDeletionState(filePath, FileSystemService.DeleteFile(filePath));
                    }
                    return deleteFileResponse;

                case InstructionCommandName.CopyFile:
                    var copyFileResponse = new CopyFileInstructionResponse();
                    for (int i = 0; i + 1 < arguments.Count; i += 2)
                    {
                        copyFileResponse.SetCopyFileState(arguments[i], arguments[i + 1],
                            FileSystemService.CopyFile(arguments[i], arguments[i + 1]));
                    }
                    return copyFileResponse;

                case InstructionCommandName.RestartAgent:
                    return new BaseInstructionResponse();

                case InstructionCommandName.Maintenance:
                    ClientApplication.BatchCommandManager.ResetBatches();
                    return new BaseInstructionResponse();

                case InstructionCommandName.UpdateChannel:
                    var settings = new Settings(Path.Combine(AssemblyHelpers.ExecutableFolderPath, "config.xml"));
                    settings["UpdateChannel"] = string.Join(",", arguments);
                    return new BaseInstructionResponse();

                case InstructionCommandName.Configuration:
                    return GetConfigurationResponse(instruction);

                default:
                    JALVEVOLogging.DefaultInstance.Log(JALVEVOLogging.MessageType.Warn,
                        string.Format("Instruction command {0} is not supported.", command.CommandName));
                    return null;
            }
        }

        private static AgentRemoteFolderInfo GetFolderInfo(DirectoryInfo folder)
        {
            var folderInfo = new AgentRemoteFolderInfo
            {
                FullName = folder.FullName,
                Name = folder.Name,
                Exists = folder.Exists,
                Children = new List<AgentRemoteFileSystemInfo>()
            };
            if (!folder.Exists)
            {
                return folderInfo;
            }

            folderInfo.CreatedTime = folder.CreationTime;
            folderInfo.ModifiedTime = folder.LastWriteTime;
            DirectoryInfo[] subFolders;
            FileInfo[] files;
            try
            {
                subFolders = folder.GetDirectories();
                files = folder.GetFiles();
            }
            catch (UnauthorizedAccessException)
            {
                // a folder the agent may not read is listed without its content
                return folderInfo;
            }
            foreach (var subFolder in subFolders)
            {
                folderInfo.Children.Add(GetFolderInfo(subFolder));
            }
            foreach (var file in files)
            {
                folderInfo.Children.Add(new AgentRemoteFileInfo
                {
                    FullName = file.FullName,
                    Name = file.Name,
                    Exists = true,
                    Length = file.Length,
                    CreatedTime = file.CreationTime,
                    ModifiedTime = file.LastWriteTime
                });
            }
            return folderInfo;
        }

        private ConfigurationInstructionResponse GetConfigurationResponse(AgentInstruction instruction)
        {
            var filePatterns = AgentConfiguration != null ? AgentConfiguration.FilePatterns : new List<AgentConfigFilePattern>();
            return new ConfigurationInstructionResponse
            {
                FileWatchList = filePatterns.SelectMany(p => p.FolderPath.Select(folder => Path.Combine(folder, p.SourcePattern))).ToList(),
                MachineName = Environment.MachineName,
                IpAddresses = NetworkInterface.GetAllNetworkInterfaces()
                    .SelectMany(p => p.GetIPProperties().UnicastAddresses)
                    .Select(p => p.Address.ToString()).ToList(),
                UserAccount = string.Format(@"{0}\{1}", Environment.UserDomainName, Environment.UserName),
                AgentTime = DateTime.Now,
                SourceSystem = instruction.SourceSystem,
                WindowsVersion = Environment.OSVersion.VersionString,
                ConnectionType = ClientApplication.AgentServiceClient.ConnectionType,
                AgentInstalledFolderPath = AssemblyHelpers.ExecutableFolderPath,
                VersionNumber = AutoUpdateService.CurrentVersionString
            };
        }
    }
}
