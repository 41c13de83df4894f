/*
 * Describes one adapter and builds a name that joins the adapter name and its zero-padded version
 * number.
 */
using System.Globalization;

namespace fensaren.Integration.DTO.JalvevoModels
{
    public class Adapter
    {
        public int AdapterId { get; set; }

        public string AdapterName { get; set; }

        public int AdapterVersion { get; set; }

        public string AdapterFile { get; set; }

        public string AdapterLongName { get; set; }

        public string AdapterDescription { get; set; }

        public bool IsNewImportStructure { get; set; }

        public string AdapterNameWithVersion
        {
            // Versions shorter than four digits are zero-padded to three; longer ones are kept as
            // they are. Version 7 gives Name_V007, and version 1234 gives Name_V1234.
            get { return string.Format("{0}_V{1}", AdapterName, AdapterVersion.ToString(CultureInfo.InvariantCulture).Length > 3 ? AdapterVersion.ToString(CultureInfo.InvariantCulture).PadLeft(4, '0') : AdapterVersion.ToString(CultureInfo.InvariantCulture).PadLeft(3, '0')); }
        }
    }
}
