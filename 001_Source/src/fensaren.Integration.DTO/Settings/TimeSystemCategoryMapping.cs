/*
 * Maps a client's category to an h_id, with productive, non-productive and cost rates as decimals.
 */
namespace fensaren.Integration.DTO.Settings
{
    public class TimeSystemCategoryMapping
    {
        public string client_id { get; set; }
        public string client_category { get; set; }
        public int h_id { get; set; }
        public decimal productive_rate { get; set; }
        public decimal non_productive_rate { get; set; }
        public decimal cost_rate { get; set; }
    }
}
