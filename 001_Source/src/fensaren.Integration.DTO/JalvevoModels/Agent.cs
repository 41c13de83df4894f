namespace fensaren.Integration.DTO.JalvevoModels
{
    /// <summary>
    /// Plain data holder for an agent. It has no behaviour and no validation.
    /// </summary>
    public class Agent
    {
        public int AgentId { get; set; }
        public string AgentKey { get; set; }
        public string AgentName { get; set; }
        public string PropertyId { get; set; }
    }
}
