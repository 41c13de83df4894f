using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using fensaren.Integration.DTO.Settings.InterfaceObjects;

namespace fensaren.JALVEVO.Integration.Core.Settings.InterfaceObjects
{
    /// <summary>
    /// Settings root class
    /// </summary>
    [XmlRoot(elementName: "settings")]
    public class Settings
    {
        /// <summary>
        /// No initializer, so Interfaces is null until it is set or an interfaces element is read.
        /// </summary>
        private List<Interface> interfaces;
        
        /// <summary>
        /// Interfaces
        /// </summary>
        [XmlArray("interfaces")]
        [XmlArrayItem("interface")]
        public List<Interface> Interfaces
        {
            get { return interfaces; }
            set { interfaces = value; }
        }
    }

    /// <summary>
    /// Interface settings class
    /// </summary>
    public class Interface
    {
        /// <summary>
        /// Source system
        /// </summary>
        [XmlAttribute("sourceSystem")]
        [DisplayName("Source system")]
        public string SourceSystem { get; set; }
        /// <summary>
        /// Interface Name
        /// </summary>
        [XmlAttribute("name")]
        [DisplayName("Interface name")]
        public string InterfaceName { get; set; }
        /// <summary>
        /// Interface Name Extension
        /// </summary>
        [XmlAttribute("name_extension")]
        [DisplayName("Interface name extension")]
        public string InterfaceNameExtension { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        [XmlElement("description")]
        public string Description { get; set; }
        /// <summary>
        /// Build from SourceSystem, InterfaceName and Version
        /// </summary>
        [XmlIgnore]
        [DisplayName("Complete interface name")]
        public String FullInterfaceName {
            get
            {
                // Version is zero-padded to three digits, or to four from 1000 up, and larger
                // values are not cut. Example: "Pms", "Rev" and 7 give "Pms_Rev_V007", and 1234
                // gives "Pms_Rev_V1234". A missing version attribute leaves 0, giving "_V000".
                // Null parts concatenate as empty text.
                return SourceSystem + "_" + InterfaceName + "_V" + (Version >= 1000 ? Version.ToString("0000") : Version.ToString("000"));
            }
        }
        /// <summary>
        /// Leaves out the version, so every version of an interface shares this name.
        /// </summary>
        [XmlIgnore]
        [DisplayName("Short interface name")]
        public String ShortInterfaceName
        {
            get
            {
                return SourceSystem + "_" + InterfaceName;
            }
        }

        /// <summary>
        /// Version of the interface
        /// </summary>
        [XmlAttribute("version")]
        public int Version { get; set; }
        /// <summary>
        /// Indicates if the interface imports OTB or not
        /// </summary>
        [XmlIgnore]
        [DisplayName("If the interface imports OTB")]
        public bool? ImportOTB { get; set; }
        /// <summary>
        /// XmlSerializer cannot write a bool? as an attribute, so the nullable value is XmlIgnore'd
        /// and this string stands in for it. An absent or empty attribute maps to null. Otherwise
        /// XmlConvert.ToBoolean accepts only "true", "false", "1" or "0", case-sensitive and with
        /// surrounding whitespace allowed. It throws FormatException on anything else, e.g. "True".
        /// XmlConvert writes lowercase "true"/"false", and a null value is written as an empty
        /// attribute, which reads back as null. The other *String proxies in this file follow the
        /// same rules.
        /// </summary>
        [XmlAttribute("importOTB")]
        [DisplayName("If the interface imports OTB")]
        public string ImportOTBString
        {
            get
            {
                if (!ImportOTB.HasValue) { return string.Empty; }
                return System.Xml.XmlConvert.ToString(ImportOTB.Value);
            }
            set
            {
                ImportOTB = string.IsNullOrEmpty(value) ? default(bool?) : System.Xml.XmlConvert.ToBoolean(value);
            }
        }
        /// <summary>
        /// Indicates if the interface imports Salary or not
        /// </summary>
        [XmlIgnore]
        [DisplayName("If the interface imports Salary")]
        public bool? ImportSalary { get; set; }
        /// <summary>
        /// Same nullable proxy as ImportOTBString, here backing ImportSalary.
        /// </summary>
        [XmlAttribute("importSalary")]
        [DisplayName("If the interface imports Worker Salary")]
        public string ImportSalryString
        {
            get
            {
                if (!ImportSalary.HasValue) { return string.Empty; }
                return System.Xml.XmlConvert.ToString(ImportSalary.Value);
            }
            set
            {
                ImportSalary = string.IsNullOrEmpty(value) ? default(bool?) : System.Xml.XmlConvert.ToBoolean(value);
            }
        }
        /// <summary>
        /// Indicates if the interface imports actual/history or not
        /// </summary>
        [XmlIgnore]
        [DisplayName("If the interface imports actual/history")]
        public bool? ImportActual { get; set; }
        [XmlAttribute("importActual")]
        [DisplayName("If the interface imports actual/history")]
        public string ImportActualString
        {
            get
            {
                if (!ImportActual.HasValue) { return string.Empty; }
                return System.Xml.XmlConvert.ToString(ImportActual.Value);
            }
            set
            {
                ImportActual = string.IsNullOrEmpty(value) ? default(bool?) : System.Xml.XmlConvert.ToBoolean(value);
            }
        }
        /// <summary>
        /// Indicates if the interface imports TKS or not
        /// </summary>
        [XmlIgnore]
        [DisplayName("If the interface imports TKS")]
        public bool? ImportTKS { get; set; }
        [XmlAttribute("importTKS")]
        [DisplayName("If the interface imports Tks")]
        public string ImportTKSString
        {
            get
            {
                if (!ImportTKS.HasValue) { return string.Empty; }
                return System.Xml.XmlConvert.ToString(ImportTKS.Value);
            }
            set
            {
                ImportTKS = string.IsNullOrEmpty(value) ? default(bool?) : System.Xml.XmlConvert.ToBoolean(value);
            }
        }
        /// <summary>
        /// Indicates if the interface imports ignored labels or not
        /// </summary>
        [XmlIgnore]
        [DisplayName("If the interface should import ignored labels")]
        public bool? ImportIgnoredLabels { get; set; }
        [XmlAttribute("importIgnoredLabels")]
        [DisplayName("If the interface should import ignored labels")]
        public string ImportIgnoredLabelsString
        {
            get
            {
                if (!ImportIgnoredLabels.HasValue) { return string.Empty; }
                return System.Xml.XmlConvert.ToString(ImportIgnoredLabels.Value);
            }
            set
            {
                ImportIgnoredLabels = string.IsNullOrEmpty(value) ? default(bool?) : System.Xml.XmlConvert.ToBoolean(value);
            }
        }

        /// <summary>
        /// Indicates if the interface imports On demand
        /// </summary>
        [XmlIgnore]
        [DisplayName("If the interface imports OnDemand")]
        public bool? OnDemand { get; set; }
        [XmlAttribute("onDemand")]
        [DisplayName("If the interface imports OnDemand")]
        public string OnDemandString
        {
            get
            {
                if (!OnDemand.HasValue) { return string.Empty; }
                return System.Xml.XmlConvert.ToString(OnDemand.Value);
            }
            set
            {
                OnDemand = string.IsNullOrEmpty(value) ? default(bool?) : System.Xml.XmlConvert.ToBoolean(value);
            }
        }

        /// <summary>
        /// Type of the source
        /// </summary>
        [XmlAttribute("sourceType")]
        [DisplayName("Type of data source")]
        public ImportSorceType SourceType { get; set; }
        /// <summary>
        /// The class that is responsible for carring out the import
        /// </summary>
        [XmlAttribute("class")]
        [DisplayName("Code class to handle the import")]
        public string CodeClass { get; set; }
        /// <summary>
        /// The class that is responsible for carring out the validation
        /// </summary>
        [XmlAttribute("validateClass")]
        [DisplayName("Code class to handle the validation")]
        public string ValidateClass { get; set; }
        /// <summary>
        /// Offset for snapshot date
        /// </summary>
        [XmlAttribute("snapshotDateOffset")]
        [DisplayName("Hour offset for snapshot date")]
        public int SnapshotDateOffset { get; set; }

        /// <summary>
        /// Labels descriptions
        /// </summary>
        [XmlElement("labels")]
        public ImportLabels Labels { get; set; }

        /// <summary>
        /// Import types
        /// </summary>
        [XmlArray("importTypes")]
        [XmlArrayItem("type")]
        [DisplayName("Import types")]
        public List<ImportType> ImportTypes { get; set; }

        /// <summary>
        /// Overrided data
        /// </summary>
        [XmlArray("overrideData")]
        [XmlArrayItem("overrideInteface")]
        public List<InterfaceOverrideData> OverrideDataInterfaces { get; set; }

        /// <summary>
        /// Parameters
        /// </summary>
        [XmlElement("parameters")]
        [DisplayName("Interface parameters")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Parameters Parameters { get; set; }


        /// <summary>
        /// Hierarchy mappings
        /// </summary>
        [XmlElement("hierarchyMappings")]
        [DisplayName("Interface hierarchyMappings")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public HierarchyMapping HierarchyMappings { get; set; }

        /// <summary>
        /// Stored in XML by member name, so renaming a member breaks existing settings; a missing
        /// sourceType attribute gives PlainText.
        /// </summary>
        public enum ImportSorceType
        {
            PlainText,
            Excel,
            XML
        }

        /// <summary>
        /// An element rather than an attribute, unlike its neighbours, and kept as raw text.
        /// </summary>
        [XmlElement("snapshotDate")]
        public string SnapshotDate { get; set; }
        [XmlAttribute("inherits")]
        [DisplayName("Inherits From")]
        public string InheritsFrom { get; set; }
        /// <summary>
        /// Missing attributes on the plain int and bool members below read as 0 and false.
        /// </summary>
        [XmlAttribute("numberOfDays")]
        public int NumberOfDays { get; set; }

        /// <summary>
        /// Attribute names must match the XML exactly: this one is disallowDublicateValues, and the
        /// next is disallowDublicateDescriptions even though its property is spelled Duplicate.
        /// </summary>
        [XmlAttribute("disallowDublicateValues")]
        public bool DisallowDublicateValues { get; set; }

        [XmlAttribute("disallowDublicateDescriptions")]
        public bool DisallowDuplicateDescriptions { get; set; }

        [XmlAttribute("onlyInsertNewValues")]
        public bool OnlyInsertNewValues { get; set; }

        [XmlAttribute("processProcedure")]
        [DisplayName("Procedure to process the values")]
        public string ProcessProcedure { get; set; }

        [XmlAttribute("deltaLoad")]
        [DisplayName("If the interface imports Tks")]
        public bool DeltaLoad { get; set; }

        /// <summary>
        /// Any conversion of an Interface to text shows the full versioned name.
        /// </summary>
        public override string ToString()
        {
            return FullInterfaceName;
        }
        [XmlAttribute("loadFromDb")]
        public bool LoadFromDb { get; set; }

        [XmlAttribute("forceOtbArchiveUpdate")]
        public bool ForceOtbArchiveUpdate { get; set; }

    }

    /// <summary>
    /// Import labels
    /// </summary>
    public class ImportLabels
    {
        private bool updateDescription;

        /// <summary>
        /// Update Description
        /// </summary>
        [XmlAttribute(AttributeName = "updateDescription")]
        public bool UpdateDescription
        {
            get { return updateDescription; }
            set { updateDescription = value; }
        }
    }

    /// <summary>
    /// Overrided interface
    /// </summary>
    public class InterfaceOverrideData
    {
        /// <summary>
        /// Interface name
        /// </summary>
        [XmlText()]
        public string Value { get; set; }
    }

    /// <summary>
    /// Parameters
    /// </summary>
    public class Parameters
    {
        /// <summary>
        /// Indicates type of imput TextFieldType
        /// </summary>
        [XmlAttribute("textFieldType")]
        public ParameterTextFieldType TextFieldType { get; set; }
        /// <summary>
        /// Delimiter char for TextFieldType Delimited
        /// </summary>
        [XmlElement("delimiter")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ParametersDelimiter Delimiter { get; set; }
        /// <summary>
        /// Indicated if the wile has headers
        /// </summary>
        [XmlIgnore]
        public bool? HasHeader { get; set; }

        /// <summary>
        /// Same nullable proxy as Interface.ImportOTBString, here backing HasHeader.
        /// </summary>
        [XmlAttribute("hasHeader")]
        public string HasHeaderString
        {
            get
            {
                if (!HasHeader.HasValue) { return string.Empty; }
                return System.Xml.XmlConvert.ToString(HasHeader.Value);
            }
            set
            {
                HasHeader = string.IsNullOrEmpty(value) ? default(bool?) : System.Xml.XmlConvert.ToBoolean(value);
            }
        }

        /// <summary>
        /// Culture for the file import to read
        /// </summary>
        [XmlAttribute("culture")]
        public string Culture { get; set; }
        /// <summary>
        /// Optional property, applies only to Excel
        /// </summary>
        [XmlAttribute("excelImex")]
        public string ExcelImex { get; set; }
        /// <summary>
        /// File encoding
        /// </summary>
        [XmlAttribute("encoding")]
        public string Encoding { get; set; }
        /// <summary>
        /// Start line of the file
        /// </summary>
        [XmlAttribute("startLine")]
        public int StartLine { get; set; }

        /// <summary>
        /// Text qualifier
        /// </summary>
        [XmlAttribute("textQualifier")]
        public string TextQualifier { get; set; }

        /// <summary>
        /// The field to be used as the valid row check
        /// </summary>
        [XmlAttribute("validRowField")]
        public string ValidRowField { get; set; }
        /// <summary>
        /// Value for the valid row
        /// </summary>
        [XmlAttribute("validRowValues")]
        public string ValidRowValues { get; set; }
        /// <summary>
        /// Regex pattern for row validation
        /// </summary>
        [XmlAttribute("validValuePattern")]
        public string ValidValuePattern { get; set; }
        /// <summary>
        /// Value for the valid row
        /// </summary>
        [XmlAttribute("invalidRowValues")]
        public string InvalidRowValues { get; set; }

        /// <summary>
        /// Required fields
        /// </summary>
        [XmlAttribute("requiredFields")]
        public string RequiredFields { get; set; }

        /// <summary>
        /// Field columns
        /// </summary>
        [XmlElement("mappings")]
        public List<ParameterMapping> Mappings { get; set; }

        /// <summary>
        /// Field columns for FixedWidth files
        /// </summary>
        [XmlArray("fields")]
        [XmlArrayItem("field")]
        public List<ParameterField> Fields { get; set; }

        /// <summary>
        /// Transformation XSLT
        /// </summary>
        [XmlElement("xslt")]
        public ParameterXslt Xslt { get; set; }

        /// <summary>
        /// XML names are case-sensitive, so this HierarchyMappings element is distinct from the
        /// lowercase hierarchyMappings element on Interface; it holds plain text.
        /// </summary>
        [XmlElement("HierarchyMappings")]
        public string MappingSourceField { get; set; }

        /// <summary>
        /// An absent textFieldType attribute gives Delimited.
        /// </summary>
        public enum ParameterTextFieldType
        {
            Delimited,
            FixedWidth,
        }

        /// <summary>
        /// Required fields array
        /// </summary>
        public string[] ArrayRequiredFields { 
            get 
            {
                // Never returns null. Splits on ";" and drops empty pieces without trimming. For
                // example, "Date;;Value;" gives ["Date", "Value"], but "Date; Value" gives
                // ["Date", " Value"]. Case is kept, unlike the row-value arrays.
                if (!String.IsNullOrWhiteSpace(RequiredFields) && !String.IsNullOrWhiteSpace(RequiredFields))
                {
                    return RequiredFields.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                }
                return new string[] { };
            } 
        }
        /// <summary>
        /// Valid row values array
        /// </summary>
        public string[] ArrayValidRowValues
        {
            get
            {
                // The values count only when ValidRowField is also set. They are upper-cased with
                // the current culture and split on "~~", dropping empty pieces. For example,
                // "open~~Closed~~" gives ["OPEN", "CLOSED"]. A row value only matches if it is
                // upper-cased the same way.
                if (!String.IsNullOrWhiteSpace(ValidRowField) && !String.IsNullOrWhiteSpace(ValidRowValues))
                {
                    return ValidRowValues.ToUpper().Split(new string[] { "~~" }, StringSplitOptions.RemoveEmptyEntries);
                }
                return new string[] { };
            }
        }
        /// <summary>
        /// InValid row values array
        /// </summary>
        public string[] ArrayInvalidRowValues
        {
            get
            {
                // There is no separate invalid-row field: these values are returned only when
                // ValidRowField is set, with the same upper-casing and "~~" split as
                // ArrayValidRowValues.
                if (!String.IsNullOrWhiteSpace(ValidRowField) && !String.IsNullOrWhiteSpace(InvalidRowValues))
                {
                    return InvalidRowValues.ToUpper().Split(new string[] { "~~" }, StringSplitOptions.RemoveEmptyEntries);
                }
                return new string[] { };
            }
        }
        /// <summary>
        /// Sheet name for file type Excel
        /// </summary>
        [XmlAttribute("sheetName")]
        public string SheetName { get; set; }
    }

    /// <summary>
    /// Delimiter
    /// </summary>
    public class ParametersDelimiter
    {
        /// <summary>
        /// Value
        /// </summary>
        [XmlText()]
        public string Value { get; set; }
    }

    /// <summary>
    /// Field
    /// </summary>
    public class ParameterField
    {
        /// <summary>
        /// Start position
        /// </summary>
        [XmlAttribute("position")]
        public int Position { get; set; }
        /// <summary>
        /// Length
        /// </summary>
        [XmlAttribute("length")]
        public int Length { get; set; }
        /// <summary>
        /// Row
        /// </summary>
        [XmlAttribute("row")]
        public int Row { get; set; }
        /// <summary>
        /// Name
        /// </summary>
        [XmlAttribute("name")]
        public string Name { get; set; }
                
        public override string ToString()
        {
            // Falls back to the type name when Name is blank.
            if (!String.IsNullOrWhiteSpace(Name))
            { return Name; }
            else
            { return base.ToString(); }
        }
    }
    
    /// <summary>
    /// Mapping
    /// </summary>
    public class ParameterMapping
    {
        /// <summary>
        /// Shows the Import_Type member name, e.g. "Revenue".
        /// </summary>
        public override string ToString()
        {
            return Type.ToString();
        }
        /// <summary>
        /// Type
        /// </summary>
        [XmlAttribute("type")]
        public CoreEnums.Import_Type Type { get; set; }
        /// <summary>
        /// Field List
        /// </summary>
        [XmlElement("field")]
        public List<ParameterSourceField> Fields { get; set; }
        /// <summary>
        /// Valid row field
        /// </summary>
        [XmlAttribute("validRowField")]
        public string ValidRowField { get; set; }
        /// <summary>
        /// Valid row values
        /// </summary>
        [XmlAttribute("validRowValues")]
        public string ValidRowValues { get; set; }
        /// <summary>
        /// Regex pattern for row validation
        /// </summary>
        [XmlAttribute("validValuePatterns")]
        public string ValidValuePatterns { get; set; }
        /// <summary>
        /// Value for the valid row
        /// </summary>
        [XmlAttribute("invalidRowValues")]
        public string InvalidRowValues { get; set; }
        /// <summary>
        /// Get field by name
        /// </summary>
        /// <param name="name">Name</param>
        /// <returns>Source field</returns>
        public ParameterSourceField GetField(ParameterSourceField.FieldName name)
        {
            // Returns the first field with that name, or null when there is none; a second field
            // with the same name is never returned. Throws ArgumentNullException if Fields is
            // null.
            return Fields.Where(field => field.Name.ToString().ToLower() == name.ToString().ToLower()).FirstOrDefault();
        }

        /// <summary>
        /// Gets valid row values array
        /// </summary>
        public string[] ArrayValidRowValues
        {
            get
            {
                if (!String.IsNullOrWhiteSpace(ValidRowField) && !String.IsNullOrWhiteSpace(ValidRowValues))
                {
                    // Same gating, upper-casing and "~~" split as Parameters.ArrayValidRowValues,
                    // but using this mapping's own ValidRowField.
                    return ValidRowValues.ToUpper().Split(new string[] { "~~" }, StringSplitOptions.RemoveEmptyEntries);
                }
                return new string[] { };
            }
        }
        /// <summary>
        /// InValid row values array
        /// </summary>
        public string[] ArrayInvalidRowValues
        {
            get
            {
                if (!String.IsNullOrWhiteSpace(ValidRowField) && !String.IsNullOrWhiteSpace(InvalidRowValues))
                {
                    return InvalidRowValues.ToUpper().Split(new string[] { "~~" }, StringSplitOptions.RemoveEmptyEntries);
                }
                return new string[] { };
            }
        }
        [XmlAttribute("ignoreRejected")]
        public bool IgnoreRejected { get; set; }
    }

    /// <summary>
    /// Source field
    /// </summary>
    public class ParameterSourceField
    {
        /// <summary>
        /// Field name
        /// </summary>
        [XmlAttribute("name")]
        public FieldName Name { get; set; }

        /// <summary>
        /// Sources
        /// </summary>
        [XmlElement("source")]
        public List<ParameterSourceFieldSource> Sources { get; set; }

        /// <summary>
        /// Value
        /// </summary>
        [XmlAttribute("value")]
        public string Value { get; set; }

        /// <summary>
        /// Format
        /// </summary>
        [XmlAttribute("format")]
        public string Format { get; set; }

        /// <summary>
        /// Value parse type
        /// </summary>
        [XmlAttribute("parseAs")]
        public ParameterSourceFieldSource.ParseType ParseAs { get; set; }

        /// <summary>
        /// Culture
        /// </summary>
        [XmlAttribute("culture")]
        public string Culture { get; set; }

        /// <summary>
        /// Read from the name attribute by member name. The XML must match exactly, and an unknown
        /// name makes deserialization throw InvalidOperationException, so renaming a member breaks
        /// existing settings.
        /// </summary>
        public enum FieldName
        {
            Date,
            Department,
            Account,
            Description,
            Value,
            SnapshotDate,
            WorkerID,
            WorkerFirstName,
            WorkerLastName,
            CategoryID,
            CategoryName,
            TaskID,
            Task,
            DepartmentID,
            DepartmentName,
            StartDateTime,
            EndDateTime,
            Minutes,
            Comment,
            Approved,
            Actual,
            WorkerGuid,
            PeriodFrom,
            PeriodTo,
            EmploymentType,
            Salary
        }
        public override string ToString()
        {
            return this.Name.ToString();
        }
    }

    /// <summary>
    /// Field format
    /// </summary>
    public class ParameterSourceFieldFormat
    {
        /// <summary>
        /// Format
        /// </summary>
        [XmlAttribute("format")]
        public string Format { get; set; }
    }

    /// <summary>
    /// Source for source field
    /// </summary>
    public class ParameterSourceFieldSource
    {
        /// <summary>
        /// Field
        /// </summary>
        [XmlAttribute("field")]
        public string Field { get; set; }
        /// <summary>
        /// Number style
        /// </summary>
        [XmlAttribute("numberStyle")]
        public NumberStyles NumberStyle { get; set; }
        /// <summary>
        /// NumberStyles
        /// </summary>
        public string[] NumberStyles { get; set; }
        /// <summary>
        /// Format
        /// </summary>
        [XmlAttribute("format")]
        public string Format { get; set; }
        /// <summary>
        /// Characters to strip
        /// </summary>
        [XmlAttribute("strip")]
        public string Strip { get; set; }
        /// <summary>
        /// Value parse type
        /// </summary>
        [XmlAttribute("parseAs")]
        public ParseType ParseAs { get; set; }

        [XmlAttribute("outProp")]
        public string OutputProperty { get; set; }
        
        /// <summary>
        /// Culture
        /// </summary>
        [XmlAttribute("culture")]
        public string Culture { get; set; }

        /// <summary>
        /// Also used by ParameterSourceField.ParseAs; an absent parseAs attribute gives String in
        /// both places.
        /// </summary>
        public enum ParseType
        {
            String,
            DateTime,
            Integer,
            Decimal,
            OADate,
            Boolean,
            DecimalRoundedHours,
            DateTimeScheduled,
        }
        /// <summary>
        /// Returns null when no field attribute was given.
        /// </summary>
        public override string ToString()
        {
            return Field;
        }
    }

    /// <summary>
    /// Transformation XSLT
    /// </summary>
    public class ParameterXslt
    {
        /// <summary>
        /// File name
        /// </summary>
        [XmlAttribute("fileName")]
        public string FileName { get; set; }
    }

    /// <summary>
    /// XmlRoot applies only when a HierarchyMapping is the document root; nested under Interface,
    /// the element name comes from Interface's XmlElement.
    /// </summary>
    [XmlRoot("hierarchyMappings")]
    public class HierarchyMapping
    {
        /// <summary>
        /// Flat list: hierarchyMapping elements sit directly inside hierarchyMappings, with no
        /// wrapper element.
        /// </summary>
        [XmlElement("hierarchyMapping")]
        public List<Mapping> Items { get; set; }

        [XmlAttribute("sourceField_hid")]
        public string SourceFieldHId { get; set; }

        [XmlAttribute("value")]
        public string Value { get; set; }

        [XmlAttribute("sourceField_id")]
        public string SourceFieldId { get; set; }

        /// <summary>
        /// These have no Xml attribute, so XmlSerializer writes them as child elements named
        /// HierarchyMappingHeaderId and InterfaceId, not as attributes.
        /// </summary>
        public int HierarchyMappingHeaderId { get; set; }
        public int InterfaceId { get; set; }

        /// <summary>
        /// Absent int attributes read as 0 and absent string attributes as null.
        /// </summary>
        public class Mapping
        {
            [XmlAttribute("id")]
            public int Id { get; set; }

            [XmlAttribute("client_id")]
            public int ClientId { get; set; }

            [XmlAttribute("client_name")]
            public string ClientName { get; set; }

            [XmlAttribute("clientID_from")]
            public int ClientIdFrom { get; set; }

            [XmlAttribute("clientID_to")]
            public int ClientIdTo { get; set; }

            [XmlAttribute("hierarchy_id")]
            public int HierarchyId { get; set; }

            [XmlAttribute("hierarchy_guid")]
            public string HierarchyGuid { get; set; }
        }


    }
}
