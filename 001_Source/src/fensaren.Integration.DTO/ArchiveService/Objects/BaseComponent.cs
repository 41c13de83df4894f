/*
 * Base for processing components. Each component has a lazily created identifier, two untyped data
 * slots, the instruction with its request and response, a result state and a count of Process
 * calls. It can also create components of a given type through Create.
 */
using JALVEVO.InstructionManager.Components;
using System;

namespace fensaren.Integration.DTO.ArchiveService.Objects
{
    public class BaseComponent : IFactory<BaseComponent>
    {
        /// <summary>
        /// Result defaults to Unknown, the first member and so the enum's zero value.
        /// </summary>
        public enum ComponentProcessResult
        {
            Unknown,
            NotFinish,
            Finished,
            NeedProcessAgain
        }

        #region Properties

        /// <summary>
        /// A null or empty id is replaced by a new GUID string on read, so assigning null makes the
        /// next read return a fresh id.
        /// </summary>
        public string ComponentId
        {
            get
            {
                if (string.IsNullOrEmpty(m_componentId))
                    m_componentId = Guid.NewGuid().ToString();
                return m_componentId;
            }
            set { m_componentId = value; }
        }

        public object DataHolder1 { get; set; }

        public object DataHolder2 { get; set; }

        public Instructions InstructionInfo { get; set; }

        public AgentInstructionRequestItem InstructionRequest { get; set; }

        public AgentInstructionResponseItem InstructionResponse { get; set; }

        public ComponentProcessResult Result { get; set; }

        public int ProcessCount { get; set; }

        private string m_componentId { get; set; }
        #endregion
        #region Methods

        /// <summary>
        /// The new() constraint lets Activator.CreateInstance build TComponent through its
        /// parameterless constructor.
        /// </summary>
        public TComponent Create<TComponent>() where TComponent : IComponent<BaseComponent>, new()
        {
            return Activator.CreateInstance<TComponent>();
        }

        public virtual void GenerateResponseData()
        {
        }

        /// <summary>
        /// Overrides must call base.Process for ProcessCount to count their runs.
        /// </summary>
        public virtual void Process()
        {
            ProcessCount++;
        }

        #endregion
    }
}
