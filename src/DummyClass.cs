/*
 * Implements ServiceDb.LibHelper.ILibHelper with only a parameterless constructor.
 */
namespace ServiceDbClient
{
    public class DummyClass : ServiceDb.LibHelper.ILibHelper
    {
        public DummyClass()
        {
        }
    }
}
