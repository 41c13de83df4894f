/*
 * Full definition of an import interface. It combines raw columns such as ids, flags and XML or
 * parameter text with related objects: source system, state, stream type, overrides, interface
 * types, parsed parameters, labels and hierarchy mapping. The scalar ids and their matching
 * objects are separate properties, and nothing here keeps them in step. The two computed names
 * read SourceSystem, so it must be set before they are used. Otherwise they throw
 * NullReferenceException.
 */
using fensaren.JALVEVO.Integration.Core.Settings.InterfaceObjects;
using System.Collections.Generic;

namespace fensaren.Integration.DTO.Settings
{
    public class ImportInterface
    {
        public int InterfaceId { get; set; }

        public int SourceSystemId { get; set; }

        public string InterfaceName { get; set; }

        public int InterfaceVersion { get; set; }

        public int StateId { get; set; }

        public string ParameterData { get; set; }

        public string LabelDataXml { get; set; }

        public int StreamTypeId { get; set; }

        public int? InterfaceParentId { get; set; }

        public bool? ImportOTB { get; set; }

        public string Description { get; set; }

        public bool? ImportActual { get; set; }

        public bool? ImportIgnoredLabels { get; set; }

        public string CodeClass { get; set; }

        public int SnapshotDateOffset { get; set; }

        public bool UpdateDescription { get; set; }

        public string SnapshotDate { get; set; }

        public string InheritsFrom { get; set; }

        public int NumberOfDays { get; set; }

        public bool DisallowDublicateValues { get; set; }

        public bool DisallowDuplicateDescriptions { get; set; }

        public bool OnlyInsertNewValues { get; set; }

        public string ProcessProcedure { get; set; }

        public bool DeltaLoad { get; set; }

        public bool? ImportTKS { get; set; }

        public bool? ImportSalary { get; set; }

        public bool OnDemand { get; set; }

        public ImportSourceSystem SourceSystem { get; set; }
        public ImportInterfaceState InterfaceState { get; set; }
        public ImportInterfaceStreamType StreamType { get; set; }
        public IEnumerable<ImportOverrideData> OverrideDatas { get; set; }

        public IEnumerable<ImportInterfaceType> InterfaceTypes { get; set; }
        public Parameters Parameters { get; set; }
        public ImportLabels LableData { get; set; }

        public HierarchyMapping HierarchyMapping { get; set; }

        public string SavedFileName { get; set; }
        public string Notes { get; set; }

        public string ValidateClass { get; set; }

        /// <summary>
        /// Joins the source system name and the interface name with an underscore. For example,
        /// "Pms" and "Rates" give "Pms_Rates".
        /// </summary>
        public string ShortInterfaceName
        {
            get
            {
                return this.SourceSystem.SourceSystemName + "_" + this.InterfaceName;
            }
        }

        /// <summary>
        /// Adds "_V" and the version, padded to three digits below 1000 and to four digits from
        /// 1000 up. For example, version 7 gives "Pms_Rates_V007" and version 1234 gives
        /// "Pms_Rates_V1234". Five-digit versions print unpadded, as in "V12345".
        /// </summary>
        public string FullInterfaceName
        {
            get
            {
                return this.SourceSystem.SourceSystemName + "_" + this.InterfaceName + "_V" + (this.InterfaceVersion >= 1000 ? this.InterfaceVersion.ToString("0000") : this.InterfaceVersion.ToString("000"));
            }
        }

        public string InterfaceNameExtension { get; set; }

        public List<ImportType> ImportTypes { get; set; }
    }
}
