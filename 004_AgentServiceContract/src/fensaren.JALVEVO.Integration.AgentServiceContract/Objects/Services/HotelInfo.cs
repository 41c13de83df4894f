namespace fensaren.JALVEVO.Integration.AgentServiceContract.Objects.Services {
    /// <summary>
    /// Id is a string, the same type as the HotelId carried by instructions and file patterns.
    /// </summary>
    public class HotelInfo {
        public string Id { get; set; }

        public int HierarchyId { get; set; }

        public int DatabaseId { get; set; }

        public string HotelName { get; set; }

        public string CargoBayEntry { get; set; }

        public string DDCollectorEntry { get; set; }

        public string CargoBaySubEntry { get; set; }
    }
}
