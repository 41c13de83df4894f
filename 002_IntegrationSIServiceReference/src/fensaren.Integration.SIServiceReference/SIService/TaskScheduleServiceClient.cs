namespace fensaren.Integration.SIServiceReference.SIService
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class TaskScheduleServiceClient : System.ServiceModel.ClientBase<ITaskScheduleService>, ITaskScheduleService
    {

        public TaskScheduleServiceClient()
        {
        }

        public TaskScheduleServiceClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public TaskScheduleServiceClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public TaskScheduleServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public TaskScheduleServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }
        
        public void SetTask(fensaren.Integration.DTO.TaskSchedule.TaskInfo taskInfo)
        {
            base.Channel.SetTask(taskInfo);
        }

        public System.Threading.Tasks.Task SetTaskAsync(fensaren.Integration.DTO.TaskSchedule.TaskInfo taskInfo)
        {
            return base.Channel.SetTaskAsync(taskInfo);
        }

        public bool DeleteTask(string taskName, string folderPath)
        {
            return base.Channel.DeleteTask(taskName, folderPath);
        }

        public System.Threading.Tasks.Task<bool> DeleteTaskAsync(string taskName, string folderPath)
        {
            return base.Channel.DeleteTaskAsync(taskName, folderPath);
        }

        public fensaren.Integration.DTO.TaskSchedule.TaskInfo GetTask(string taskName, string folderPath)
        {
            return base.Channel.GetTask(taskName, folderPath);
        }

        public System.Threading.Tasks.Task<fensaren.Integration.DTO.TaskSchedule.TaskInfo> GetTaskAsync(string taskName, string folderPath)
        {
            return base.Channel.GetTaskAsync(taskName, folderPath);
        }

        public System.Collections.Generic.List<fensaren.Integration.DTO.TaskSchedule.TaskInfo> GetTasks()
        {
            return base.Channel.GetTasks();
        }

        public System.Threading.Tasks.Task<System.Collections.Generic.List<fensaren.Integration.DTO.TaskSchedule.TaskInfo>> GetTasksAsync()
        {
            return base.Channel.GetTasksAsync();
        }

        public fensaren.Integration.DTO.TaskSchedule.TaskInfo GetTaskWithReceiver(string receiverName, string folderPath, string interfaceId)
        {
            return base.Channel.GetTaskWithReceiver(receiverName, folderPath, interfaceId);
        }

        public System.Threading.Tasks.Task<fensaren.Integration.DTO.TaskSchedule.TaskInfo> GetTaskWithReceiverAsync(string receiverName, string folderPath, string interfaceId)
        {
            return base.Channel.GetTaskWithReceiverAsync(receiverName, folderPath, interfaceId);
        }

        public fensaren.Integration.DTO.TaskSchedule.TaskInfo RunNow(string receiverName, string interfaceId, string folderPath)
        {
            return base.Channel.RunNow(receiverName, interfaceId, folderPath);
        }

        public System.Threading.Tasks.Task<fensaren.Integration.DTO.TaskSchedule.TaskInfo> RunNowAsync(string receiverName, string interfaceId, string folderPath)
        {
            return base.Channel.RunNowAsync(receiverName, interfaceId, folderPath);
        }

        public void MoveScheduleTasks(string chainName, string propertyName, string newPropertyName)
        {
            base.Channel.MoveScheduleTasks(chainName, propertyName, newPropertyName);
        }

        public System.Threading.Tasks.Task MoveScheduleTasksAsync(string chainName, string propertyName, string newPropertyName)
        {
            return base.Channel.MoveScheduleTasksAsync(chainName, propertyName, newPropertyName);
        }
    }
}
