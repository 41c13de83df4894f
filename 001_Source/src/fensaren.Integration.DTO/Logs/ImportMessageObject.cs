/*
 * Records one import run for logging: interface, file, connection, message, loaded, imported and
 * grouped row counts, and the duration both as a TimeSpan and as text.
 */
using System;
using System.Runtime.Serialization;

namespace fensaren.Integration.DTO.Logs
{
    [DataContract]
    public class ImportMessageObject : BaseMessageObject
    {
        [DataMember]
        public string InterfaceName { get; set; }

        [DataMember]
        public string FileName { get; set; }

        [DataMember]
        public string ConnectionString { get; set; }

        public override string Message { get; set; }

        [DataMember]
        public int LoadedRows { get; set; }

        [DataMember]
        public int ImportedRows { get; set; }

        [DataMember]
        public TimeSpan ImportDuration { get; set; }

        [DataMember]
        public int GroupedRows { get; set; }

        [DataMember]
        public string ImportDurationString
        {
            get
            {
                // Milliseconds / 10 gives hundredths, so 1 h 2 min 3.456 s prints as "Duration:
                // 01:02:03.45". Days are dropped, so 25 hours shows as 01.
                return string.Format("Duration:  {0:00}:{1:00}:{2:00}.{3:00}", ImportDuration.Hours, ImportDuration.Minutes, ImportDuration.Seconds, ImportDuration.Milliseconds / 10);
            }
            // The setter is empty so serializers can write the member; any incoming value is
            // dropped and the text is always rebuilt from ImportDuration.
            set { }
        }
    }
}
