// Stand-in for the integration (SI) services, which are not part of Back end: see SIServerHost.cs.
namespace SIServer
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using fensaren.Integration.DTO.ImportStatus;
    using fensaren.Integration.SIServiceReference.SIService;

    /// <summary>
    /// Import statuses kept in memory: a status a day for each active interface of the sample properties;
    /// status types from the sample file.
    /// </summary>
    [System.ServiceModel.ServiceBehavior(InstanceContextMode = System.ServiceModel.InstanceContextMode.Single)]
    public class ImportStatusService : IImportStatusService
    {
        private const string DATE_FORMAT = "yyyy-MM-dd";

        private readonly SIStore m_store;

        public ImportStatusService(SIStore store)
        {
            m_store = store;
        }

        public string SyncImportStatusInterfaces()
        {
            return SyncImportStatusInterfacesForChain(null);
        }

        public string SyncImportStatusInterfacesForChain(string chainGuid)
        {
            var count = m_store.Properties.Where(p => string.IsNullOrEmpty(chainGuid) || p.DatabaseGuid.ToString() == chainGuid)
                .Sum(p => p.ImportInterfaces.Count(i => i.Active));
            return string.Format("{0} interfaces to check", count);
        }

        public List<ImportStatusCheck> GetInterfacesToCheck()
        {
            var firstType = FirstStatusType();
            lock (m_store.Lock)
            {
                return m_store.Statuses.Where(p => p.StatusTypeID == firstType.TypeId).Select(p => new ImportStatusCheck
                {
                    ChainGuid = new Guid(p.ChainGuid),
                    PropertyGuid = new Guid(p.PropertyGuid),
                    InterfaceCode = p.InterfaceCode,
                    StatusDate = DateTime.ParseExact(p.StatusDate, DATE_FORMAT, null),
                    StatusID = p.StatusId
                }).ToList();
            }
        }

        public string GenerateImportStatusDaily()
        {
            var today = DateTime.Today.ToString(DATE_FORMAT);
            var firstType = FirstStatusType();
            var interfaces = m_store.InterfaceSettings.Interfaces;
            var added = 0;
            lock (m_store.Lock)
            {
                foreach (var property in m_store.Properties)
                {
                    foreach (var applied in property.ImportInterfaces.Where(p => p.Active))
                    {
                        if (m_store.Statuses.Any(p => p.StatusDate == today && p.PropertyGuid == property.Id && p.InterfaceCode == applied.InterfaceName))
                        {
                            continue;
                        }
                        var settings = interfaces.FirstOrDefault(p => p.FullInterfaceName == applied.InterfaceName);
                        m_store.Statuses.Add(new ImportStatusInformation
                        {
                            StatusId = m_store.Statuses.Count + 1,
                            ChainGuid = property.DatabaseGuid.ToString(),
                            ChainName = property.ChainName,
                            PropertyGuid = property.Id,
                            PropertyName = property.PropertyName,
                            InterfaceCode = applied.InterfaceName,
                            InterfaceDescription = settings != null ? settings.Description : null,
                            StatusDate = today,
                            StatusTypeID = firstType.TypeId,
                            TypeName = firstType.TypeName
                        });
                        added++;
                    }
                }
            }
            return string.Format("{0} import statuses generated for {1}", added, today);
        }

        public bool UpdateImportStatus(int statusId, int statusTypeId)
        {
            return SetStatusType(new[] { statusId }, statusTypeId) == 1;
        }

        public List<ImportStatusInformation> GetImportStatusInformation(string date, string chainGuid, string propertyGuid)
        {
            return Find(p => SIStore.Matches(date, p.StatusDate) && SIStore.Matches(chainGuid, p.ChainGuid) && SIStore.Matches(propertyGuid, p.PropertyGuid));
        }

        public string UpdateImportStatusNotUpdated(string date, string interfaceCode, string propertyGuid)
        {
            var notUpdated = m_store.StatusTypes.First(p => p.TypeName == "NotUpdated");
            var ids = Find(p => p.StatusDate == date && p.InterfaceCode == interfaceCode && p.PropertyGuid == propertyGuid).Select(p => p.StatusId);
            return string.Format("{0} import statuses set to {1}", SetStatusType(ids, notUpdated.TypeId), notUpdated.TypeName);
        }

        public List<ImportStatusType> GetImportStatusTypes()
        {
            return m_store.StatusTypes;
        }

        public List<ImportStatusInformation> GetAllImportStatusInformation(string chainGuid, string propertyGuid, string interfaceCode, string statusTypeId)
        {
            return Find(p => SIStore.Matches(chainGuid, p.ChainGuid) && SIStore.Matches(propertyGuid, p.PropertyGuid)
                && SIStore.Matches(interfaceCode, p.InterfaceCode) && SIStore.Matches(statusTypeId, p.StatusTypeID.ToString()));
        }

        public string Rerun(string propertyId, string interfaceName)
        {
            return m_store.Enqueue("Rerun", string.Format("{0};{1}", propertyId, interfaceName));
        }

        public string UpdateComments(string comment, string statusIds)
        {
            var ids = Ids(statusIds);
            var statuses = Find(p => ids.Contains(p.StatusId));
            foreach (var status in statuses)
            {
                status.Description = comment;
            }
            return string.Format("{0} import statuses commented", statuses.Count);
        }

        public string ChangeImportStatusType(string statusIds, string statusTypeId)
        {
            return string.Format("{0} import statuses changed", SetStatusType(Ids(statusIds), int.Parse(statusTypeId)));
        }

        private ImportStatusType FirstStatusType()
        {
            return m_store.StatusTypes.OrderBy(p => p.TypeId).First();
        }

        private int SetStatusType(IEnumerable<int> statusIds, int statusTypeId)
        {
            var statusType = m_store.StatusTypes.First(p => p.TypeId == statusTypeId);
            var ids = statusIds.ToList();
            var statuses = Find(p => ids.Contains(p.StatusId));
            foreach (var status in statuses)
            {
                status.StatusTypeID = statusType.TypeId;
                status.TypeName = statusType.TypeName;
            }
            return statuses.Count;
        }

        private List<ImportStatusInformation> Find(Func<ImportStatusInformation, bool> condition)
        {
            lock (m_store.Lock)
            {
                return m_store.Statuses.Where(condition).ToList();
            }
        }

        private static List<int> Ids(string statusIds)
        {
            return statusIds.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(int.Parse).ToList();
        }

        #region Task-based operations (not answered under Mono)

        public Task<string> SyncImportStatusInterfacesAsync()
        {
            return Task.FromResult(SyncImportStatusInterfaces());
        }

        public Task<string> SyncImportStatusInterfacesForChainAsync(string chainGuid)
        {
            return Task.FromResult(SyncImportStatusInterfacesForChain(chainGuid));
        }

        public Task<List<ImportStatusCheck>> GetInterfacesToCheckAsync()
        {
            return Task.FromResult(GetInterfacesToCheck());
        }

        public Task<string> GenerateImportStatusDailyAsync()
        {
            return Task.FromResult(GenerateImportStatusDaily());
        }

        public Task<bool> UpdateImportStatusAsync(int statusId, int statusTypeId)
        {
            return Task.FromResult(UpdateImportStatus(statusId, statusTypeId));
        }

        public Task<List<ImportStatusInformation>> GetImportStatusInformationAsync(string date, string chainGuid, string propertyGuid)
        {
            return Task.FromResult(GetImportStatusInformation(date, chainGuid, propertyGuid));
        }

        public Task<string> UpdateImportStatusNotUpdatedAsync(string date, string interfaceCode, string propertyGuid)
        {
            return Task.FromResult(UpdateImportStatusNotUpdated(date, interfaceCode, propertyGuid));
        }

        public Task<List<ImportStatusType>> GetImportStatusTypesAsync()
        {
            return Task.FromResult(GetImportStatusTypes());
        }

        public Task<List<ImportStatusInformation>> GetAllImportStatusInformationAsync(string chainGuid, string propertyGuid, string interfaceCode, string statusTypeId)
        {
            return Task.FromResult(GetAllImportStatusInformation(chainGuid, propertyGuid, interfaceCode, statusTypeId));
        }

        public Task<string> RerunAsync(string propertyId, string interfaceName)
        {
            return Task.FromResult(Rerun(propertyId, interfaceName));
        }

        public Task<string> UpdateCommentsAsync(string comment, string statusIds)
        {
            return Task.FromResult(UpdateComments(comment, statusIds));
        }

        public Task<string> ChangeImportStatusTypeAsync(string statusIds, string statusTypeId)
        {
            return Task.FromResult(ChangeImportStatusType(statusIds, statusTypeId));
        }

        #endregion
    }
}
