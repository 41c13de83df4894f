namespace fensaren.Integration.SIServiceReference.SIService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SIService.IImportStatusService")]
    public interface IImportStatusService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImportStatusService/SyncImportStatusInterfaces", ReplyAction="http://tempuri.org/IImportStatusService/SyncImportStatusInterfacesResponse")]
        string SyncImportStatusInterfaces();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImportStatusService/SyncImportStatusInterfaces", ReplyAction="http://tempuri.org/IImportStatusService/SyncImportStatusInterfacesResponse")]
        System.Threading.Tasks.Task<string> SyncImportStatusInterfacesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImportStatusService/SyncImportStatusInterfacesForChain", ReplyAction="http://tempuri.org/IImportStatusService/SyncImportStatusInterfacesForChainResponse"
            )]
        string SyncImportStatusInterfacesForChain(string chainGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImportStatusService/SyncImportStatusInterfacesForChain", ReplyAction="http://tempuri.org/IImportStatusService/SyncImportStatusInterfacesForChainResponse")]
        System.Threading.Tasks.Task<string> SyncImportStatusInterfacesForChainAsync(string chainGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImportStatusService/GetInterfacesToCheck", ReplyAction="http://tempuri.org/IImportStatusService/GetInterfacesToCheckResponse")]
        System.Collections.Generic.List<fensaren.Integration.DTO.ImportStatus.ImportStatusCheck> GetInterfacesToCheck();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImportStatusService/GetInterfacesToCheck", ReplyAction="http://tempuri.org/IImportStatusService/GetInterfacesToCheckResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<fensaren.Integration.DTO.ImportStatus.ImportStatusCheck>> GetInterfacesToCheckAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImportStatusService/GenerateImportStatusDaily", ReplyAction="http://tempuri.org/IImportStatusService/GenerateImportStatusDailyResponse")]
        string GenerateImportStatusDaily();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImportStatusService/GenerateImportStatusDaily", ReplyAction="http://tempuri.org/IImportStatusService/GenerateImportStatusDailyResponse")]
        System.Threading.Tasks.Task<string> GenerateImportStatusDailyAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImportStatusService/UpdateImportStatus", ReplyAction="http://tempuri.org/IImportStatusService/UpdateImportStatusResponse")]
        bool UpdateImportStatus(int statusId, int statusTypeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImportStatusService/UpdateImportStatus", ReplyAction="http://tempuri.org/IImportStatusService/UpdateImportStatusResponse")]
        System.Threading.Tasks.Task<bool> UpdateImportStatusAsync(int statusId, int statusTypeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImportStatusService/GetImportStatusInformation", ReplyAction="http://tempuri.org/IImportStatusService/GetImportStatusInformationResponse")]
        System.Collections.Generic.List<fensaren.Integration.DTO.ImportStatus.ImportStatusInformation> GetImportStatusInformation(string date, string chainGuid, string propertyGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImportStatusService/GetImportStatusInformation", ReplyAction="http://tempuri.org/IImportStatusService/GetImportStatusInformationResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<fensaren.Integration.DTO.ImportStatus.ImportStatusInformation>> GetImportStatusInformationAsync(string date, string chainGuid, string propertyGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImportStatusService/UpdateImportStatusNotUpdated", ReplyAction="http://tempuri.org/IImportStatusService/UpdateImportStatusNotUpdatedResponse")]
        string UpdateImportStatusNotUpdated(string date, string interfaceCode, string propertyGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImportStatusService/UpdateImportStatusNotUpdated", ReplyAction="http://tempuri.org/IImportStatusService/UpdateImportStatusNotUpdatedResponse")]
        System.Threading.Tasks.Task<string> UpdateImportStatusNotUpdatedAsync(string date, string interfaceCode, string propertyGuid);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImportStatusService/GetImportStatusTypes", ReplyAction="http://tempuri.org/IImportStatusService/GetImportStatusTypesResponse")]
        System.Collections.Generic.List<fensaren.Integration.DTO.ImportStatus.ImportStatusType> GetImportStatusTypes();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImportStatusService/GetImportStatusTypes", ReplyAction="http://tempuri.org/IImportStatusService/GetImportStatusTypesResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<fensaren.Integration.DTO.ImportStatus.ImportStatusType>> GetImportStatusTypesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImportStatusService/GetAllImportStatusInformation", ReplyAction="http://tempuri.org/IImportStatusService/GetAllImportStatusInformationResponse")]
        System.Collections.Generic.List<fensaren.Integration.DTO.ImportStatus.ImportStatusInformation> GetAllImportStatusInformation(string chainGuid, string propertyGuid, string interfaceCode, string statusTypeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImportStatusService/GetAllImportStatusInformation", ReplyAction="http://tempuri.org/IImportStatusService/GetAllImportStatusInformationResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<fensaren.Integration.DTO.ImportStatus.ImportStatusInformation>> GetAllImportStatusInformationAsync(string chainGuid, string propertyGuid, string interfaceCode, string statusTypeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImportStatusService/Rerun", ReplyAction="http://tempuri.org/IImportStatusService/RerunResponse")]
        string Rerun(string propertyId, string interfaceName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImportStatusService/Rerun", ReplyAction="http://tempuri.org/IImportStatusService/RerunResponse")]
        System.Threading.Tasks.Task<string> RerunAsync(string propertyId, string interfaceName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImportStatusService/UpdateComments", ReplyAction="http://tempuri.org/IImportStatusService/UpdateCommentsResponse")]
        string UpdateComments(string comment, string statusIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImportStatusService/UpdateComments", ReplyAction="http://tempuri.org/IImportStatusService/UpdateCommentsResponse")]
        System.Threading.Tasks.Task<string> UpdateCommentsAsync(string comment, string statusIds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImportStatusService/ChangeImportStatusType", ReplyAction="http://tempuri.org/IImportStatusService/ChangeImportStatusTypeResponse")]
        string ChangeImportStatusType(string statusIds, string statusTypeId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IImportStatusService/ChangeImportStatusType", ReplyAction="http://tempuri.org/IImportStatusService/ChangeImportStatusTypeResponse")]
        System.Threading.Tasks.Task<string> ChangeImportStatusTypeAsync(string statusIds, string statusTypeId);
    }
}
