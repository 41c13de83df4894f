/*
 * A receiver type given by id and name, with schedulable and distinct-interface flags.
 */
namespace fensaren.Integration.DTO.Settings
{
    public class ReceiverType
    {
        public int ReceiverTypeId { get; set; }
        public string ReceiverTypeName { get; set; }

        public bool Schedulable { get; set; }
        public bool UseDistinctInterface { get; set; }
    }
}
