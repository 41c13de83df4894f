/*
 * Creates components tied to the same type parameter that have a parameterless constructor.
 */
namespace JALVEVO.InstructionManager.Components
{
    public interface IFactory<TComponentFactory>
    {
        TComponent Create<TComponent>() where TComponent : IComponent<TComponentFactory>, new();
    }
}
