/*
 * Contract for a unit of work exposing a processing step and response-data generation.
 */
namespace JALVEVO.InstructionManager.Components
{
    public interface IComponent<TComponentFactory>
    {
        void Process();

        void GenerateResponseData();
    }
}
