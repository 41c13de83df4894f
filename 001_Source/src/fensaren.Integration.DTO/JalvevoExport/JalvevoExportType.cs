/*
 * Holds the receiver settings to use for one export.
 */
using fensaren.Integration.DTO.Settings;

namespace fensaren.Integration.DTO.JalvevoExport
{
    public class JalvevoExportType
    {
        public Receiver ReceiverInfo { get; set; }
    }
}
