// Stand-in for the agent server (the real one commands many agents and is not part of Back end).
// It hosts IClientServicePassive and IWcfLogAppenderService and answers every call from the files
// of the folder it is given, or from the request itself:
//   config/<agent key>.xml          the AgentConfig served to the agent (DataContractSerializer XML)
//   instructions/<agent key>/*.txt  queued instructions, each a raw command string such as tree=/some/folder;
//                                   the name (a number) is the instruction id; handed out once, then moved to sent/
//   files/                          files the agent downloads; a server path names a file below this folder,
//                                   $pmiagent standing for the folder itself ($pmiagent\Update\x = files/Update/x)
//   update/<agent key>.xml          the AgentAutoUpdate offered to the agent
//   uploads/<agent key>/            files uploaded by the agent, by target file name
//                                   (instruction-<id>/<name> for a file sent for an instruction)
//   responses/<agent key>/          the instruction responses, one XML file each (InstructionResponseDataMessage)
//   logs/<agent key>.log            the agent's log events
namespace AgentServer
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using fensaren.JALVEVO.Integration.AgentServiceContract.Messages;
    using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Clients;
    using fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services;
    using fensaren.JALVEVO.Integration.AgentServiceContract.Services;

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class AgentServerService : IClientServicePassive, IWcfLogAppenderService
    {
        private readonly string m_folder;
        private readonly object m_lock = new object();
        private int m_nextInstructionId = 1;

        public AgentServerService(string folder)
        {
            m_folder = Path.GetFullPath(folder);
        }

        /// <summary>
        /// Hosts the service on http://127.0.0.1:port/AgentServer/ClientService and .../LogService,
        /// a host for each contract (Mono's WCF answers the first contract of a host only).
        /// </summary>
        public static ServiceHost[] Open(string folder, int port)
        {
            var binding = new BasicHttpBinding
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                ReaderQuotas = { MaxArrayLength = int.MaxValue, MaxStringContentLength = int.MaxValue }
            };
            var baseAddress = string.Format("http://127.0.0.1:{0}/AgentServer/", port);
            var service = new AgentServerService(folder);
            return new[]
            {
                OpenHost(service, typeof(IClientServicePassive), binding, baseAddress + "ClientService"),
                OpenHost(service, typeof(IWcfLogAppenderService), binding, baseAddress + "LogService")
            };
        }

        private static ServiceHost OpenHost(AgentServerService service, Type contract, BasicHttpBinding binding, string address)
        {
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(contract, binding, address);
            host.Open();
            return host;
        }

        #region IClientServicePassive

        public AgentConnectResponseMessage Connect(AgentConnectRequestMessage request)
        {
            var key = AgentKey(request);
            var config = ReadObject<AgentConfig>(ConfigPath(key));
            Print(key, config == null ? "connect refused: no configuration for this key" : "connected, version " + request.AgentInfo.AgentVersion);
            var response = Respond(request, new AgentConnectResponseMessage { AgentConfig = config });
            if (config == null)
            {
                response.Error = new WSError { ErrorType = MessageErrorType.Error, ErrorCode = WSError.ERROR_CODE_AGENT_KEY_NOT_EXIST };
            }
            return response;
        }

        public AgentDisconnectResponseMessage Disconnect(AgentDisconnectRequestMessage request)
        {
            Print(AgentKey(request), "disconnected");
            return Respond(request, new AgentDisconnectResponseMessage());
        }

        public AgentPingResponseMessage PingServer(AgentPingRequestMessage request)
        {
            return Respond(request, new AgentPingResponseMessage());
        }

        public AgentConfigResponseMessage GetAgentConfiguration(AgentConfigRequestMessage request)
        {
            return Respond(request, new AgentConfigResponseMessage { ConfigurationData = ReadObject<AgentConfig>(ConfigPath(AgentKey(request))) });
        }

        public void ClientConfigurationApplied(string agentKey)
        {
            lock (m_lock)
            {
                var config = ReadObject<AgentConfig>(ConfigPath(agentKey));
                if (config != null)
                {
                    config.ClientConfigKey = config.ServerConfigKey;
                    WriteObject(config, ConfigPath(agentKey));
                }
            }
            Print(agentKey, "configuration applied");
        }

        public AgentFileUploadResponseMessage UploadFile(AgentFileUploadRequestMessage request)
        {
            var path = UploadPath(request);
            File.WriteAllBytes(path, request.RemoteFileInfo.FileByteStream ?? new byte[0]);
            Print(AgentKey(request), string.Format("stored {0} ({1} bytes, agent file {2})", path, new FileInfo(path).Length, request.AgentFileId));
            return Respond(request, new AgentFileUploadResponseMessage { Success = true });
        }

        public AgentFileUploadResponseMessage UploadBigFile(AgentFileUploadRequestMessage request)
        {
            var path = UploadPath(request);
            var partPath = Path.Combine(Path.GetDirectoryName(path), request.GroupKey + ".part");
            using (var stream = new FileStream(partPath, request.MessagePosition == WSMessagePosition.First ? FileMode.Create : FileMode.Append))
            {
                var data = request.RemoteFileInfo.FileByteStream ?? new byte[0];
                stream.Write(data, 0, data.Length);
            }
            if (request.MessagePosition == WSMessagePosition.Last)
            {
                File.Delete(path);
                File.Move(partPath, path);
                Print(AgentKey(request), string.Format("stored {0} ({1} bytes in {2} blocks, agent file {3})",
                    path, new FileInfo(path).Length, request.MessageSequence + 1, request.AgentFileId));
            }
            return Respond(request, new AgentFileUploadResponseMessage { Success = true });
        }

        public void NotifyInstructionResponse(InstructionResponseDataMessage response)
        {
            var key = AgentKey(response);
            var data = response.InstructionResponseData;
            var folder = Directory.CreateDirectory(Path.Combine(m_folder, "responses", key)).FullName;
            var path = Path.Combine(folder, string.Format("{0}-{1}-{2:HHmmssfff}.xml", data.InstructionId, data.InstructionCommand, DateTime.Now));
            WriteObject(response, path);
            Print(key, string.Format("response to instruction {0} ({1}) recorded in {2}", data.InstructionId, data.InstructionCommand, path));
        }

        public InstructionResponseDataMessage GetAgentInstructions(InstructionRequestMessage request)
        {
            var key = AgentKey(request);
            var instructions = new List<AgentInstruction>();
            var folder = Path.Combine(m_folder, "instructions", key);
            lock (m_lock)
            {
                if (Directory.Exists(folder))
                {
                    var sentFolder = Directory.CreateDirectory(Path.Combine(folder, "sent")).FullName;
                    foreach (var file in Directory.GetFiles(folder).OrderBy(p => p))
                    {
                        int instructionId;
                        if (!int.TryParse(Path.GetFileNameWithoutExtension(file), out instructionId))
                        {
                            instructionId = m_nextInstructionId++;
                        }
                        var raw = File.ReadAllText(file).Trim();
                        instructions.Add(new AgentInstruction { InstructionId = instructionId, AgentKey = key, InstructionCommandRaw = raw });
                        File.Copy(file, Path.Combine(sentFolder, Path.GetFileName(file)), true);
                        File.Delete(file);
                        Print(key, string.Format("instruction {0} handed out: {1}", instructionId, raw));
                    }
                }
            }
            return Respond(request, new InstructionResponseDataMessage { Instructions = instructions });
        }

        public AgentFileDownloadResponseMessage DownloadFile(AgentFileDownloadRequestMessage request)
        {
            var path = ServerFilePath(request.ServerFilePath);
            var response = Respond(request, new AgentFileDownloadResponseMessage());
            if (!File.Exists(path))
            {
                Print(AgentKey(request), "download refused, no such file: " + request.ServerFilePath);
                return response;
            }

            using (var stream = File.OpenRead(path))
            {
                stream.Position = Math.Min(request.DataPosition, stream.Length);
                var block = new byte[Math.Min(request.DataBlockLength, stream.Length - stream.Position)];
                var read = 0;
                while (read < block.Length)
                {
                    read += stream.Read(block, read, block.Length - read);
                }
                response.Success = true;
                response.RemoteFileInfo = new AgentRemoteFileInfo
                {
                    FullName = request.ServerFilePath,
                    Name = Path.GetFileName(path),
                    Length = stream.Length,
                    Exists = true,
                    CreatedTime = File.GetCreationTime(path),
                    ModifiedTime = File.GetLastWriteTime(path),
                    FileByteStream = block
                };
                if (request.DataPosition + block.Length >= stream.Length)
                {
                    Print(AgentKey(request), string.Format("sent {0} ({1} bytes)", request.ServerFilePath, stream.Length));
                }
            }
            return response;
        }

        public AgentGetAutoUpdateResponseMessage GetAutoUpdate(AgentGetAutoUpdateRequestMessage request)
        {
            var key = AgentKey(request);
            return Respond(request, new AgentGetAutoUpdateResponseMessage
            {
                AutoUpdate = ReadObject<AgentAutoUpdate>(Path.Combine(m_folder, "update", key + ".xml"))
            });
        }

        #endregion

        #region IWcfLogAppenderService

        public Version GetServiceVersion()
        {
            return typeof(AgentServerService).Assembly.GetName().Version;
        }

        public void Append(LoggingEventContainerMessage request)
        {
            var key = AgentKey(request);
            var lines = request.EventContainer.Select(e => string.Format("{0:yyyy-MM-dd HH:mm:ss} {1} {2} - {3}{4}",
                e.Timestamp, e.LogLevel, e.LoggerName, e.Message,
                string.IsNullOrEmpty(e.Exception) ? string.Empty : Environment.NewLine + e.Exception)).ToList();
            lock (m_lock)
            {
                Directory.CreateDirectory(Path.Combine(m_folder, "logs"));
                File.AppendAllLines(Path.Combine(m_folder, "logs", key + ".log"), lines);
            }
            foreach (var line in lines)
            {
                Print(key, "log: " + line);
            }
        }

        public string SayHello(string name)
        {
            return string.Format("Hello, {0}!", name);
        }

        #endregion

        private static string AgentKey(WSBaseMessage message)
        {
            return message.AgentInfo != null && !string.IsNullOrWhiteSpace(message.AgentInfo.AgentKey)
                ? message.AgentInfo.AgentKey : "unknown";
        }

        private static T Respond<T>(WSRequestMessage request, T response) where T : WSResponseMessage
        {
            response.AgentInfo = request.AgentInfo;
            response.RequestMessageKey = request.MessageKey;
            response.ReceivedTime = DateTime.Now;
            response.IsDone = true;
            return response;
        }

        private static void Print(string agentKey, string text)
        {
            Console.WriteLine("{0:HH:mm:ss} [{1}] {2}", DateTime.Now, agentKey, text);
        }

        private string ConfigPath(string agentKey)
        {
            return Path.Combine(m_folder, "config", agentKey + ".xml");
        }

        private string ServerFilePath(string serverFilePath)
        {
            var relativePath = serverFilePath.Replace('\\', '/').TrimStart('/');
            if (relativePath.StartsWith("$pmiagent/", StringComparison.OrdinalIgnoreCase))
            {
                relativePath = relativePath.Substring("$pmiagent/".Length);
            }
            return Path.Combine(m_folder, "files", relativePath);
        }

        private string UploadPath(AgentFileUploadRequestMessage request)
        {
            var folder = Path.Combine(m_folder, "uploads", AgentKey(request));
            var fileName = Path.GetFileName(request.TargetFileName ?? string.Empty);
            if (string.IsNullOrEmpty(fileName))
            {
                folder = Path.Combine(folder, "instruction-" + request.InstructionId);
                fileName = request.RemoteFileInfo.Name;
            }
            return Path.Combine(Directory.CreateDirectory(folder).FullName, fileName);
        }

        private static T ReadObject<T>(string path) where T : class
        {
            if (!File.Exists(path))
            {
                return null;
            }
            using (var stream = File.OpenRead(path))
            {
                return (T)new DataContractSerializer(typeof(T)).ReadObject(stream);
            }
        }

        private static void WriteObject(object value, string path)
        {
            using (var stream = File.Create(path))
            {
                new DataContractSerializer(value.GetType()).WriteObject(stream, value);
            }
        }
    }
}
