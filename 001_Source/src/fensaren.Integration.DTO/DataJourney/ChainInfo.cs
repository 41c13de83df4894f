/*
 * Plain record of a chain's source database and of the server address, name and login used to
 * reach it.
 */
namespace fensaren.Integration.DTO.DataJourney {
    public class ChainInfo {

        public System.Guid DatabaseGuid { get; set; }
        public string ChainName { get; set; }
        public string SourceDatabase { get; set; }
        public string ServerIp { get; set; }
        public string ServerName { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }


    }
}
