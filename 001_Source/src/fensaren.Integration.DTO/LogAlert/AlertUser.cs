namespace fensaren.Integration.DTO.LogAlert
{
    /// <summary>
    /// Plain data holder for an alert recipient. Nothing here checks Email or Active.
    /// </summary>
    public class AlertUser
    {
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public bool Active { get; set; }
    }
}
