/*
 * Holds an empty class with only a parameterless constructor.
 */
namespace PririTro.Untity
{
    public class DiffCommands
    {
        public DiffCommands() { }


    }
}
