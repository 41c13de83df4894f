namespace fensaren.Integration.SIServiceReference.SIService {
    
    
    [System.CodeDom.Compiler.GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SIService.ITaskScheduleService")]
    public interface ITaskScheduleService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITaskScheduleService/SetTask", ReplyAction="http://tempuri.org/ITaskScheduleService/SetTaskResponse")]
        void SetTask(fensaren.Integration.DTO.TaskSchedule.TaskInfo taskInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITaskScheduleService/SetTask", ReplyAction="http://tempuri.org/ITaskScheduleService/SetTaskResponse")]
        System.Threading.Tasks.Task SetTaskAsync(fensaren.Integration.DTO.TaskSchedule.TaskInfo taskInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITaskScheduleService/DeleteTask", ReplyAction="http://tempuri.org/ITaskScheduleService/DeleteTaskResponse")]
        bool DeleteTask(string taskName, string folderPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITaskScheduleService/DeleteTask", ReplyAction="http://tempuri.org/ITaskScheduleService/DeleteTaskResponse")]
        System.Threading.Tasks.Task<bool> DeleteTaskAsync(string taskName, string folderPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITaskScheduleService/GetTask", ReplyAction="http://tempuri.org/ITaskScheduleService/GetTaskResponse")]
        fensaren.Integration.DTO.TaskSchedule.TaskInfo GetTask(string taskName, string folderPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITaskScheduleService/GetTask", ReplyAction="http://tempuri.org/ITaskScheduleService/GetTaskResponse")]
        System.Threading.Tasks.Task<fensaren.Integration.DTO.TaskSchedule.TaskInfo> GetTaskAsync(string taskName, string folderPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITaskScheduleService/GetTasks", ReplyAction="http://tempuri.org/ITaskScheduleService/GetTasksResponse")]
        System.Collections.Generic.List<fensaren.Integration.DTO.TaskSchedule.TaskInfo> GetTasks();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITaskScheduleService/GetTasks", ReplyAction="http://tempuri.org/ITaskScheduleService/GetTasksResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.List<fensaren.Integration.DTO.TaskSchedule.TaskInfo>> GetTasksAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITaskScheduleService/GetTaskWithReceiver", ReplyAction="http://tempuri.org/ITaskScheduleService/GetTaskWithReceiverResponse")]
        fensaren.Integration.DTO.TaskSchedule.TaskInfo GetTaskWithReceiver(string receiverName, string folderPath, string interfaceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITaskScheduleService/GetTaskWithReceiver", ReplyAction="http://tempuri.org/ITaskScheduleService/GetTaskWithReceiverResponse")]
        System.Threading.Tasks.Task<fensaren.Integration.DTO.TaskSchedule.TaskInfo> GetTaskWithReceiverAsync(string receiverName, string folderPath, string interfaceId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITaskScheduleService/RunNow", ReplyAction="http://tempuri.org/ITaskScheduleService/RunNowResponse")]
        fensaren.Integration.DTO.TaskSchedule.TaskInfo RunNow(string receiverName, string interfaceId, string folderPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITaskScheduleService/RunNow", ReplyAction="http://tempuri.org/ITaskScheduleService/RunNowResponse")]
        System.Threading.Tasks.Task<fensaren.Integration.DTO.TaskSchedule.TaskInfo> RunNowAsync(string receiverName, string interfaceId, string folderPath);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITaskScheduleService/MoveScheduleTasks", ReplyAction="http://tempuri.org/ITaskScheduleService/MoveScheduleTasksResponse")]
        void MoveScheduleTasks(string chainName, string propertyName, string newPropertyName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ITaskScheduleService/MoveScheduleTasks", ReplyAction="http://tempuri.org/ITaskScheduleService/MoveScheduleTasksResponse")]
        System.Threading.Tasks.Task MoveScheduleTasksAsync(string chainName, string propertyName, string newPropertyName);
    }
}
