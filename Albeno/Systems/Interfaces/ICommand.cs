/*
 * Command contract with a single parameterless Execute that returns nothing.
 */
namespace Albeno.Systems.Interfaces
{
    public interface ICommand
    {
        void Execute();
    }
}
