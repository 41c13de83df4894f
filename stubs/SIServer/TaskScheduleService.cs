// Stand-in for the integration (SI) services, which are not part of Back end: see SIServerHost.cs.
namespace SIServer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using fensaren.Integration.DTO.TaskSchedule;
    using fensaren.Integration.SIServiceReference.SIService;

    /// <summary>
    /// Scheduled tasks, kept in memory by name and folder.
    /// </summary>
    [System.ServiceModel.ServiceBehavior(InstanceContextMode = System.ServiceModel.InstanceContextMode.Single)]
    public class TaskScheduleService : ITaskScheduleService
    {
        private readonly SIStore m_store;

        public TaskScheduleService(SIStore store)
        {
            m_store = store;
        }

        public void SetTask(TaskInfo taskInfo)
        {
            lock (m_store.Lock)
            {
                m_store.Tasks.RemoveAll(p => p.Name == taskInfo.Name && p.FolderPath == taskInfo.FolderPath);
                m_store.Tasks.Add(taskInfo);
            }
            SIStore.Print("TaskSchedule", string.Format("task {0} set in {1}", taskInfo.Name, taskInfo.FolderPath));
        }

        public bool DeleteTask(string taskName, string folderPath)
        {
            lock (m_store.Lock)
            {
                return m_store.Tasks.RemoveAll(p => p.Name == taskName && p.FolderPath == folderPath) > 0;
            }
        }

        public TaskInfo GetTask(string taskName, string folderPath)
        {
            lock (m_store.Lock)
            {
                return m_store.Tasks.FirstOrDefault(p => p.Name == taskName && p.FolderPath == folderPath);
            }
        }

        public List<TaskInfo> GetTasks()
        {
            lock (m_store.Lock)
            {
                return m_store.Tasks.ToList();
            }
        }

        public TaskInfo GetTaskWithReceiver(string receiverName, string folderPath, string interfaceId)
        {
            lock (m_store.Lock)
            {
                return m_store.Tasks.FirstOrDefault(p => p.EditReceiverName == receiverName && p.FolderPath == folderPath && p.EditInterfaceId == interfaceId);
            }
        }

        public TaskInfo RunNow(string receiverName, string interfaceId, string folderPath)
        {
            var task = GetTaskWithReceiver(receiverName, folderPath, interfaceId);
            if (task != null)
            {
                m_store.Enqueue("RunTask", string.Format("{0} {1}", task.AppToRun, task.Parameters));
            }
            return task;
        }

        public void MoveScheduleTasks(string chainName, string propertyName, string newPropertyName)
        {
            lock (m_store.Lock)
            {
                foreach (var task in m_store.Tasks.Where(p => p.FolderPath == chainName + "\\" + propertyName))
                {
                    task.FolderPath = chainName + "\\" + newPropertyName;
                }
            }
        }

        #region Task-based operations (not answered under Mono)

        public Task SetTaskAsync(TaskInfo taskInfo)
        {
            SetTask(taskInfo);
            return Task.FromResult(0);
        }

        public Task<bool> DeleteTaskAsync(string taskName, string folderPath)
        {
            return Task.FromResult(DeleteTask(taskName, folderPath));
        }

        public Task<TaskInfo> GetTaskAsync(string taskName, string folderPath)
        {
            return Task.FromResult(GetTask(taskName, folderPath));
        }

        public Task<List<TaskInfo>> GetTasksAsync()
        {
            return Task.FromResult(GetTasks());
        }

        public Task<TaskInfo> GetTaskWithReceiverAsync(string receiverName, string folderPath, string interfaceId)
        {
            return Task.FromResult(GetTaskWithReceiver(receiverName, folderPath, interfaceId));
        }

        public Task<TaskInfo> RunNowAsync(string receiverName, string interfaceId, string folderPath)
        {
            return Task.FromResult(RunNow(receiverName, interfaceId, folderPath));
        }

        public Task MoveScheduleTasksAsync(string chainName, string propertyName, string newPropertyName)
        {
            MoveScheduleTasks(chainName, propertyName, newPropertyName);
            return Task.FromResult(0);
        }

        #endregion
    }
}
