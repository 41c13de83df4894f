/*
 * Declares the client-side WCF contract for calling a remote system integration service over SOAP.
 * Each operation appears twice: a blocking method and a Task-returning method. Both carry the same
 * Action and ReplyAction, so they send identical messages and differ only in how the caller waits.
 * The interface holds no state; callers reach the service through a channel or proxy built for the
 * endpoint whose contract matches the configuration name on the interface. The operations read
 * import interface settings, start imports, write and search logs, manage process queue entries,
 * report status and export data, and only InsertLog carries a known-type list for the serializer.
 */
namespace fensaren.Integration.SIServiceReference.SIService {
    using System;
    using MongoDB.Bson;
    
    
    /// <summary>
    /// GeneratedCode marks the interface as produced by the WCF service reference tooling, so hand
    /// edits here can be replaced when the reference is regenerated. ConfigurationName must equal
    /// the contract value of a client endpoint in configuration. If the two differ, a channel or
    /// client created from configuration finds no matching endpoint and fails at construction.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(ConfigurationName="SIService.ISystemIntegrationService")]
    public interface ISystemIntegrationService {
        
        /// <summary>
        /// Action and ReplyAction are the exact SOAP action headers that the service dispatches on,
        /// and tempuri.org is the default WCF namespace. If either string changes here without the
        /// same change on the service, the request matches no operation there and comes back as a
        /// fault. The call returns the ImportInterface settings for the full interface name given;
        /// the service decides what comes back when the name is unknown.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/GetImportInterface", ReplyAction="http://tempuri.org/ISystemIntegrationService/GetImportInterfaceResponse")]
        fensaren.Integration.DTO.Settings.ImportInterface GetImportInterface(string fullInterfaceName);
        
        /// <summary>
        /// Shares GetImportInterface's Action, so WCF describes both as a single operation and the
        /// message on the wire is the same. Awaiting the Task yields the same ImportInterface
        /// object that the blocking form returns directly.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/GetImportInterface", ReplyAction="http://tempuri.org/ISystemIntegrationService/GetImportInterfaceResponse")]
        System.Threading.Tasks.Task<fensaren.Integration.DTO.Settings.ImportInterface> GetImportInterfaceAsync(string fullInterfaceName);
        
        /// <summary>
        /// toDate is Nullable, so the message may carry no end date; the service decides how an
        /// open-ended range is treated. hierarchyId and databaseId are plain ints and nothing on
        /// the client checks their range, so zero or negative values are sent as given. DateTime
        /// values are written as xs:dateTime with their Kind. Utc adds Z, Local adds the client's
        /// offset and Unspecified adds nothing, so the service may read one clock time as different
        /// instants depending on Kind.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/ImportTks", ReplyAction="http://tempuri.org/ISystemIntegrationService/ImportTksResponse")]
        fensaren.Integration.DTO.Imports.ImportServiceResult ImportTks(int hierarchyId, int databaseId, string interfaceName, System.DateTime fromDate, System.Nullable<System.DateTime> toDate);
        
        /// <summary>
        /// Asynchronous form of ImportTks with the same parameter list, including the nullable end
        /// date. The Task completes when the ImportServiceResult reply has been received and
        /// deserialized.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/ImportTks", ReplyAction="http://tempuri.org/ISystemIntegrationService/ImportTksResponse")]
        System.Threading.Tasks.Task<fensaren.Integration.DTO.Imports.ImportServiceResult> ImportTksAsync(int hierarchyId, int databaseId, string interfaceName, System.DateTime fromDate, System.Nullable<System.DateTime> toDate);
        
        /// <summary>
        /// Has the same shape as ImportTks, except that the database is named by a string rather
        /// than a numeric id. It has its own Action, so the two imports reach different service
        /// operations. Both return ImportServiceResult, so one result handler can serve either
        /// import path on the client.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/ImportOnDemand", ReplyAction="http://tempuri.org/ISystemIntegrationService/ImportOnDemandResponse")]
        fensaren.Integration.DTO.Imports.ImportServiceResult ImportOnDemand(int hierarchyId, string databaseName, string interfaceName, System.DateTime fromDate, System.Nullable<System.DateTime> toDate);
        
        /// <summary>
        /// Asynchronous form of ImportOnDemand that sends the same request message. As in the
        /// blocking call, an empty or null databaseName is not rejected on the client and reaches
        /// the service as sent.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/ImportOnDemand", ReplyAction="http://tempuri.org/ISystemIntegrationService/ImportOnDemandResponse")]
        System.Threading.Tasks.Task<fensaren.Integration.DTO.Imports.ImportServiceResult> ImportOnDemandAsync(int hierarchyId, string databaseName, string interfaceName, System.DateTime fromDate, System.Nullable<System.DateTime> toDate);
        
        /// <summary>
        /// InsertLog returns void without IsOneWay, so it is still request-reply: the caller waits
        /// for the reply message, and service faults reach it as exceptions. Each ServiceKnownType
        /// entry registers a type with the serializer for this operation, so a LogModel can carry
        /// members whose runtime type differs from their declared type. A value whose runtime type
        /// is neither declared nor listed cannot be serialized. Every closed generic, such as each
        /// List or Dictionary, is its own data contract, so it is listed separately from its
        /// element type. ObjectId resolves through the MongoDB.Bson using; DaysOfTheWeek is
        /// unqualified and binds through the enclosing scope.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/InsertLog", ReplyAction="http://tempuri.org/ISystemIntegrationService/InsertLogResponse")]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.Objects.HotelInfoItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.Integration.DTO.ArchiveService.Objects.DirectoryInfoItem>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.Objects.DirectoryInfoItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.Objects.FileSystemInfoItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.Objects.LineDataType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.Integration.DTO.ArchiveService.Objects.FileSystemInfoItem>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.Integration.DTO.ArchiveService.Objects.FileInfoItem>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.Objects.FileInfoItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.Integration.DTO.ArchiveService.Objects.HotelAdapterItem>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.Objects.HotelAdapterItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.Integration.DTO.ArchiveService.Objects.AgentInstructionRequestItem>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.Objects.AgentInstructionRequestItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.Objects.InstructionCommand))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.Integration.DTO.ArchiveService.Objects.AgentInstructionRequestItemDetail>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.Objects.AgentInstructionRequestItemDetail))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.Objects.AgentRequestStates))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.Objects.AgentInstructionResponseItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.Integration.DTO.ArchiveService.Objects.AgentInstructionResponseItemDetail>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.Objects.AgentInstructionResponseItemDetail))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.Integration.DTO.ArchiveService.Objects.AgentInstructionResponseItemDetailAttribute>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.Objects.AgentInstructionResponseItemDetailAttribute))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.Objects.ResponseItemType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.Integration.DTO.ArchiveService.Objects.FileSystemRequestItem>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.Objects.FileSystemRequestItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.Objects.WindowsTaskSchedulerItem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Globalization.NumberStyles))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Settings.Chain))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Settings.DatabaseServer))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Settings.ImportInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Settings.Receiver))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.Integration.DTO.Settings.ReceiverSetting>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Settings.ReceiverSetting))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.Integration.DTO.Settings.ReceiverChainSetting>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Settings.ReceiverChainSetting))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.Integration.DTO.Settings.ReceiverPropertySetting>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Settings.ReceiverPropertySetting))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Settings.ReceiverType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Settings.ImportInterface))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.Integration.DTO.Settings.ImportType>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Settings.ImportType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Settings.ImportInterfaceState))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.Integration.DTO.Settings.ImportInterfaceType>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Settings.ImportInterfaceType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.Integration.DTO.Settings.ImportOverrideData>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Settings.ImportOverrideData))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Settings.ImportSourceSystem))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Settings.ImportInterfaceStreamType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Settings.Property))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.JALVEVO.Integration.Core.Settings.InterfaceObjects.HierarchyMapping))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.JALVEVO.Integration.Core.Settings.InterfaceObjects.HierarchyMapping.Mapping>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.JALVEVO.Integration.Core.Settings.InterfaceObjects.HierarchyMapping.Mapping))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.JALVEVO.Integration.Core.Settings.InterfaceObjects.ImportLabels))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.JALVEVO.Integration.Core.Settings.InterfaceObjects.Parameters))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.JALVEVO.Integration.Core.Settings.InterfaceObjects.ParametersDelimiter))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.JALVEVO.Integration.Core.Settings.InterfaceObjects.ParameterField>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.JALVEVO.Integration.Core.Settings.InterfaceObjects.ParameterField))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.JALVEVO.Integration.Core.Settings.InterfaceObjects.ParameterMapping>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.JALVEVO.Integration.Core.Settings.InterfaceObjects.ParameterMapping))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.JALVEVO.Integration.Core.Settings.InterfaceObjects.ParameterSourceField>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.JALVEVO.Integration.Core.Settings.InterfaceObjects.ParameterSourceField))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.JALVEVO.Integration.Core.Settings.InterfaceObjects.ParameterSourceField.FieldName))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.JALVEVO.Integration.Core.Settings.InterfaceObjects.ParameterSourceFieldSource.ParseType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.JALVEVO.Integration.Core.Settings.InterfaceObjects.ParameterSourceFieldSource>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.JALVEVO.Integration.Core.Settings.InterfaceObjects.ParameterSourceFieldSource))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.JALVEVO.Integration.Core.Settings.InterfaceObjects.Parameters.ParameterTextFieldType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.JALVEVO.Integration.Core.Settings.InterfaceObjects.ParameterXslt))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.LogAlert.AlertUserChannelConfiguration))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.LogAlert.AlertConfiguration))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.LogAlert.LogComponent))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.LogAlert.LogEventType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.LogAlert.LogLevel))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.LogAlert.AlertUserChannel))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.LogAlert.AlertChannel))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.LogAlert.AlertUser))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.Integration.DTO.ImportStatus.ImportStatusCheck>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ImportStatus.ImportStatusCheck))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.Integration.DTO.ImportStatus.ImportStatusInformation>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ImportStatus.ImportStatusInformation))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.Integration.DTO.ImportStatus.ImportStatusType>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ImportStatus.ImportStatusType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.EventArgs))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.MarshalByRefObject))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.IO.FileStream))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.IO.Stream))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.IO.MemoryStream))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(DaysOfTheWeek))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.ObjectContainers.AgentFileListRequestInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.ObjectContainers.AgentRequestInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.ObjectContainers.BaseRequestInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.ObjectContainers.WCFMessageInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.ObjectContainers.AgentFileListResponseInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.ObjectContainers.AgentResponseInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.ObjectContainers.BaseResponseInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.ObjectContainers.AgentFileDownloadRequestInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.ObjectContainers.FileSystemType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.ObjectContainers.LocalFileLocationType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.ObjectContainers.AgentFileDownloadRepsonseInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.ObjectContainers.AgentFileDeleteRequestInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.ObjectContainers.AgentFileDeleteResponseInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.ObjectContainers.LocalFileListResponseInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.ObjectContainers.LocalFileListRequestInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.ObjectContainers.LocalFileDeleteRequestInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.ObjectContainers.LocalFileCopyRequestInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.ObjectContainers.LocalFileDownloadRequestInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.ObjectContainers.LocalFileDownloadResponseInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Imports.InterfaceOptionSet.InterfaceOptionSetSettingList))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.Integration.DTO.Imports.InterfaceOptionSet.InterfaceOptionSetSetting>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Imports.InterfaceOptionSet.InterfaceOptionSetSetting))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.Integration.DTO.Imports.InterfaceOptionSet.ImportOptionSetJson>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Imports.InterfaceOptionSet.ImportOptionSetJson))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.Integration.DTO.Imports.InterfaceOptionSet.ImportOptionSetValue>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Imports.InterfaceOptionSet.ImportOptionSetValue))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.TaskSchedule.TaskInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.Integration.DTO.TaskSchedule.TriggerInfo>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.TaskSchedule.TriggerInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.Integration.DTO.TaskSchedule.TaskInfo>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Processor.ProcessPackageInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.EmailService.EmailInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.MessageQueue.ProcessQueue))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.SFTP.SFtpUser))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(ObjectId))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Common.LogEventType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.Integration.DTO.Common.TriggerType>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Common.TriggerType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.JALVEVO.Integration.Core.CoreEnums.Import_Type))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Imports.ImportServiceResult))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Security.LoginMaintenanceMessage))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Security.MaintenanceType))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.Integration.DTO.ArchiveService.ExportDataInfo>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.ArchiveService.ExportDataInfo))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Logs.AgentServiceObject))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Logs.BaseMessageObject))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Logs.ImportMessageObject))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Logs.LogSearchModel))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<fensaren.Integration.DTO.Logs.LogModel>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.Logs.NewLogAvailableEventArgs))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, string>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<fensaren.Integration.DTO.ArchiveService.Objects.FileInfoItem>>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.Dictionary<string, fensaren.Integration.DTO.ArchiveService.Objects.DirectoryInfoItem>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(System.Collections.Generic.List<string>))]
        [global::System.ServiceModel.ServiceKnownTypeAttribute(typeof(fensaren.Integration.DTO.JalvevoModels.FileGroup))]
        void InsertLog(fensaren.Integration.DTO.Logs.LogModel logModel);
        
        /// <summary>
        /// Shares InsertLog's Action and sends the same request. The returned Task carries no value
        /// and completes once the empty reply arrives. The long known-type list is attached only to
        /// the blocking declaration, so when the contract is edited the two declarations have to be
        /// kept in step by hand.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/InsertLog", ReplyAction="http://tempuri.org/ISystemIntegrationService/InsertLogResponse")]
        System.Threading.Tasks.Task InsertLogAsync(fensaren.Integration.DTO.Logs.LogModel logModel);
        
        /// <summary>
        /// Sends a LogSearchModel as the filter and receives matching entries as a List of
        /// LogModel. All filtering happens on the service; the client only serializes the search
        /// model and deserializes the returned list.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/SearchLogs", ReplyAction="http://tempuri.org/ISystemIntegrationService/SearchLogsResponse")]
        System.Collections.Generic.List<fensaren.Integration.DTO.Logs.LogModel> SearchLogs(fensaren.Integration.DTO.Logs.LogSearchModel searchModel);
        
        /// <summary>
        /// Asynchronous form of SearchLogs. The List is materialized in full once the whole reply
        /// message has been read, so awaiting the Task gives the complete result set at once rather
        /// than entries one by one.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/SearchLogs", ReplyAction="http://tempuri.org/ISystemIntegrationService/SearchLogsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<fensaren.Integration.DTO.Logs.LogModel>> SearchLogsAsync(fensaren.Integration.DTO.Logs.LogSearchModel searchModel);
        
        /// <summary>
        /// SearchLogsAll has the same parameter and result types as SearchLogs but its own Action,
        /// so it is a separate service operation. Switching a caller from one to the other changes
        /// which server method runs, while the message shapes stay identical.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/SearchLogsAll", ReplyAction="http://tempuri.org/ISystemIntegrationService/SearchLogsAllResponse")]
        System.Collections.Generic.List<fensaren.Integration.DTO.Logs.LogModel> SearchLogsAll(fensaren.Integration.DTO.Logs.LogSearchModel searchModel);
        
        /// <summary>
        /// Asynchronous form of SearchLogsAll, bound to the SearchLogsAll Action rather than the
        /// SearchLogs Action. The same LogSearchModel instance can be passed to either search
        /// operation.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/SearchLogsAll", ReplyAction="http://tempuri.org/ISystemIntegrationService/SearchLogsAllResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<fensaren.Integration.DTO.Logs.LogModel>> SearchLogsAllAsync(fensaren.Integration.DTO.Logs.LogSearchModel searchModel);
        
        /// <summary>
        /// GetNextJob takes no arguments, so the service alone decides which ProcessQueue entry to
        /// hand out. The caller has to deal with whatever the service sends back when it has
        /// nothing to offer.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/GetNextJob", ReplyAction="http://tempuri.org/ISystemIntegrationService/GetNextJobResponse")]
        fensaren.Integration.DTO.MessageQueue.ProcessQueue GetNextJob();
        
        /// <summary>
        /// Asynchronous form of GetNextJob. The request body is empty, and the Task yields the
        /// ProcessQueue object deserialized from the reply.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/GetNextJob", ReplyAction="http://tempuri.org/ISystemIntegrationService/GetNextJobResponse")]
        System.Threading.Tasks.Task<fensaren.Integration.DTO.MessageQueue.ProcessQueue> GetNextJobAsync();
        
        /// <summary>
        /// Sends a whole ProcessQueue object and reports the outcome as a bool rather than only
        /// through faults. Callers therefore need to check the return value as well as handle
        /// exceptions raised by the channel.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/UpdateProcessQueue", ReplyAction="http://tempuri.org/ISystemIntegrationService/UpdateProcessQueueResponse")]
        bool UpdateProcessQueue(fensaren.Integration.DTO.MessageQueue.ProcessQueue processQueue);
        
        /// <summary>
        /// Asynchronous form of UpdateProcessQueue. The ProcessQueue argument is serialized when
        /// the request is sent, so changes the caller makes to the object afterwards are not part
        /// of this call.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/UpdateProcessQueue", ReplyAction="http://tempuri.org/ISystemIntegrationService/UpdateProcessQueueResponse")]
        System.Threading.Tasks.Task<bool> UpdateProcessQueueAsync(fensaren.Integration.DTO.MessageQueue.ProcessQueue processQueue);
        
        /// <summary>
        /// Unlike UpdateProcessQueue and DeleteProcessQueue, which return bool, the insert returns
        /// an int. The service defines what that number means.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/InsertProcessQueue", ReplyAction="http://tempuri.org/ISystemIntegrationService/InsertProcessQueueResponse")]
        int InsertProcessQueue(fensaren.Integration.DTO.MessageQueue.ProcessQueue processQueue);
        
        /// <summary>
        /// Asynchronous form of InsertProcessQueue. The Task yields the same int that the blocking
        /// form returns.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/InsertProcessQueue", ReplyAction="http://tempuri.org/ISystemIntegrationService/InsertProcessQueueResponse")]
        System.Threading.Tasks.Task<int> InsertProcessQueueAsync(fensaren.Integration.DTO.MessageQueue.ProcessQueue processQueue);
        
        /// <summary>
        /// Sends the entire ProcessQueue object rather than a key, and returns a bool. The service
        /// decides which fields of the object identify the entry to delete.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/DeleteProcessQueue", ReplyAction="http://tempuri.org/ISystemIntegrationService/DeleteProcessQueueResponse")]
        bool DeleteProcessQueue(fensaren.Integration.DTO.MessageQueue.ProcessQueue processQueue);
        
        /// <summary>
        /// Asynchronous form of DeleteProcessQueue, sharing its Action and its bool reply.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/DeleteProcessQueue", ReplyAction="http://tempuri.org/ISystemIntegrationService/DeleteProcessQueueResponse")]
        System.Threading.Tasks.Task<bool> DeleteProcessQueueAsync(fensaren.Integration.DTO.MessageQueue.ProcessQueue processQueue);
        
        /// <summary>
        /// Takes and returns plain strings. The client does not parse the returned status text, and
        /// a null or unknown serviceName is forwarded as it stands.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/GetServiceStatus", ReplyAction="http://tempuri.org/ISystemIntegrationService/GetServiceStatusResponse")]
        string GetServiceStatus(string serviceName);
        
        /// <summary>
        /// Asynchronous form of GetServiceStatus. The Task yields the status string exactly as the
        /// service sent it.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/GetServiceStatus", ReplyAction="http://tempuri.org/ISystemIntegrationService/GetServiceStatusResponse")]
        System.Threading.Tasks.Task<string> GetServiceStatusAsync(string serviceName);
        
        /// <summary>
        /// Returns a Dictionary of string to string. The same closed Dictionary type also appears
        /// in InsertLog's known-type list, so it is a registered data contract in both places. The
        /// operation name is spelled as it stands, and it must match the Action string exactly.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/GetAgentEventTypeExcluedList", ReplyAction="http://tempuri.org/ISystemIntegrationService/GetAgentEventTypeExcluedListResponse")]
        System.Collections.Generic.Dictionary<string, string> GetAgentEventTypeExcluedList();
        
        /// <summary>
        /// Asynchronous form of GetAgentEventTypeExcluedList. It sends an empty request and yields
        /// the deserialized dictionary.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/GetAgentEventTypeExcluedList", ReplyAction="http://tempuri.org/ISystemIntegrationService/GetAgentEventTypeExcluedListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<string, string>> GetAgentEventTypeExcluedListAsync();
        
        /// <summary>
        /// The database identifier travels as a string rather than a Guid, so the client checks
        /// neither its format nor its case. Any string, including an empty one, reaches the
        /// service, and the service alone decides what LoginMaintenanceMessage comes back.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/GetLoginMaintenanceMessage", ReplyAction="http://tempuri.org/ISystemIntegrationService/GetLoginMaintenanceMessageResponse")]
        fensaren.Integration.DTO.Security.LoginMaintenanceMessage GetLoginMaintenanceMessage(string databaseGuid);
        
        /// <summary>
        /// Asynchronous form of GetLoginMaintenanceMessage with the same string identifier.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/GetLoginMaintenanceMessage", ReplyAction="http://tempuri.org/ISystemIntegrationService/GetLoginMaintenanceMessageResponse")]
        System.Threading.Tasks.Task<fensaren.Integration.DTO.Security.LoginMaintenanceMessage> GetLoginMaintenanceMessageAsync(string databaseGuid);
        
        /// <summary>
        /// Sends a session id string and returns a bool. The id is forwarded unchecked, so a null,
        /// empty or unknown session yields whatever bool the service chooses to send back.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/IsImportProcessComplete", ReplyAction="http://tempuri.org/ISystemIntegrationService/IsImportProcessCompleteResponse")]
        bool IsImportProcessComplete(string sessionId);
        
        /// <summary>
        /// Asynchronous form of IsImportProcessComplete. Each call is an independent request-reply
        /// exchange with its own bool result.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/IsImportProcessComplete", ReplyAction="http://tempuri.org/ISystemIntegrationService/IsImportProcessCompleteResponse")]
        System.Threading.Tasks.Task<bool> IsImportProcessCompleteAsync(string sessionId);
        
        /// <summary>
        /// Unlike ImportTks and ImportOnDemand, this import makes toDate non-nullable, so a caller
        /// must always supply both ends of the range. It takes a string propertyId and an int
        /// departmentId, and it returns a string rather than an ImportServiceResult. The same
        /// DateTime Kind rules that apply to the other imports decide how both dates are written.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/ImportData", ReplyAction="http://tempuri.org/ISystemIntegrationService/ImportDataResponse")]
        string ImportData(string propertyId, string interfaceName, int departmentId, System.DateTime fromDate, System.DateTime toDate);
        
        /// <summary>
        /// Asynchronous form of ImportData. The Task yields the string result once the reply has
        /// been received.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/ImportData", ReplyAction="http://tempuri.org/ISystemIntegrationService/ImportDataResponse")]
        System.Threading.Tasks.Task<string> ImportDataAsync(string propertyId, string interfaceName, int departmentId, System.DateTime fromDate, System.DateTime toDate);
        
        /// <summary>
        /// Looks up a Property settings object by a string propertyId; an unknown id produces
        /// whatever the service returns. Property is also listed among InsertLog's known types.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/GetPropertyInfo", ReplyAction="http://tempuri.org/ISystemIntegrationService/GetPropertyInfoResponse")]
        fensaren.Integration.DTO.Settings.Property GetPropertyInfo(string propertyId);
        
        /// <summary>
        /// Asynchronous form of GetPropertyInfo, bound to the same Action and yielding the same
        /// Property type.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/GetPropertyInfo", ReplyAction="http://tempuri.org/ISystemIntegrationService/GetPropertyInfoResponse")]
        System.Threading.Tasks.Task<fensaren.Integration.DTO.Settings.Property> GetPropertyInfoAsync(string propertyId);
        
        /// <summary>
        /// Takes no arguments and returns a List of LogModel. The service decides which entries
        /// count as distinct; the client only deserializes the list it receives.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/GetDistinctLogs", ReplyAction="http://tempuri.org/ISystemIntegrationService/GetDistinctLogsResponse")]
        System.Collections.Generic.List<fensaren.Integration.DTO.Logs.LogModel> GetDistinctLogs();
        
        /// <summary>
        /// Asynchronous form of GetDistinctLogs, which sends an empty request.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/GetDistinctLogs", ReplyAction="http://tempuri.org/ISystemIntegrationService/GetDistinctLogsResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<fensaren.Integration.DTO.Logs.LogModel>> GetDistinctLogsAsync();
        
        /// <summary>
        /// Takes nothing and returns nothing, yet it is not one-way. The caller therefore blocks
        /// until the service finishes or faults, and the binding's send timeout limits how long
        /// that wait can last.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/FixIncompleteQueues", ReplyAction="http://tempuri.org/ISystemIntegrationService/FixIncompleteQueuesResponse")]
        void FixIncompleteQueues();
        
        /// <summary>
        /// Asynchronous form of FixIncompleteQueues. The Task completes or faults when the reply
        /// arrives, so awaiting it is the only way to learn whether the call succeeded.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/FixIncompleteQueues", ReplyAction="http://tempuri.org/ISystemIntegrationService/FixIncompleteQueuesResponse")]
        System.Threading.Tasks.Task FixIncompleteQueuesAsync();
        
        /// <summary>
        /// Returns a List of ExportDataInfo for a module and property, both passed as strings.
        /// ExportDataInfo and its List form are also registered as known types on InsertLog.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/GetExportTypeList", ReplyAction="http://tempuri.org/ISystemIntegrationService/GetExportTypeListResponse")]
        System.Collections.Generic.List<fensaren.Integration.DTO.ArchiveService.ExportDataInfo> GetExportTypeList(string module, string propertyId);
        
        /// <summary>
        /// Asynchronous form of GetExportTypeList that sends the same two string parameters.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/GetExportTypeList", ReplyAction="http://tempuri.org/ISystemIntegrationService/GetExportTypeListResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<fensaren.Integration.DTO.ArchiveService.ExportDataInfo>> GetExportTypeListAsync(string module, string propertyId);
        
        /// <summary>
        /// Uses the same module and propertyId parameters as GetExportTypeList plus a string
        /// interfaceId, and returns a string. All three arguments are sent unvalidated.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/ExportData", ReplyAction="http://tempuri.org/ISystemIntegrationService/ExportDataResponse")]
        string ExportData(string module, string propertyId, string interfaceId);
        
        /// <summary>
        /// Asynchronous form of ExportData. The Task yields the string produced by the service.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/ExportData", ReplyAction="http://tempuri.org/ISystemIntegrationService/ExportDataResponse")]
        System.Threading.Tasks.Task<string> ExportDataAsync(string module, string propertyId, string interfaceId);
        
        /// <summary>
        /// Both input and output are single strings, so a call exercises the channel, the binding
        /// and the Action routing without serializing any of the DTO types above.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/SayHello", ReplyAction="http://tempuri.org/ISystemIntegrationService/SayHelloResponse")]
        string SayHello(string name);
        
        /// <summary>
        /// Asynchronous form of SayHello, sharing its Action and its string reply.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/SayHello", ReplyAction="http://tempuri.org/ISystemIntegrationService/SayHelloResponse")]
        System.Threading.Tasks.Task<string> SayHelloAsync(string name);
        
        /// <summary>
        /// Takes the same full interface name key as GetImportInterface but returns the option set
        /// list for it. InterfaceOptionSetSettingList is registered as a known type on InsertLog as
        /// well, so the same data contract is used in both places.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/GetInterfaceOptionSet", ReplyAction="http://tempuri.org/ISystemIntegrationService/GetInterfaceOptionSetResponse")]
        fensaren.Integration.DTO.Imports.InterfaceOptionSet.InterfaceOptionSetSettingList GetInterfaceOptionSet(string fullInterfaceName);
        
        /// <summary>
        /// Asynchronous form of GetInterfaceOptionSet and the last operation in the contract. Any
        /// operation added after it needs matching Action and ReplyAction strings on both its
        /// blocking and Task forms.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ISystemIntegrationService/GetInterfaceOptionSet", ReplyAction="http://tempuri.org/ISystemIntegrationService/GetInterfaceOptionSetResponse")]
        System.Threading.Tasks.Task<fensaren.Integration.DTO.Imports.InterfaceOptionSet.InterfaceOptionSetSettingList> GetInterfaceOptionSetAsync(string fullInterfaceName);
    }
}
