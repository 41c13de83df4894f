/*
 * Plain pair of sender and recipient strings for an email.
 */
namespace fensaren.Integration.DTO.EmailService {
    public class EmailInfo {

        public string From { get; set; }
        public string To { get; set; }
        
    }
}
