/*
 * Maps a client department and task to property and department h_ids, with an optional category
 * and an ignored flag.
 */
namespace fensaren.Integration.DTO.Settings
{
    public class TimeSystemMapping
    {
        public string client_id { get; set; }
        public string client_department { get; set; }
        public string client_task { get; set; }
        public int h_id_property { get; set; }
        public int h_id_department { get; set; }
        public int? category { get; set; }
        public bool ignored { get; set; }
    }
}
