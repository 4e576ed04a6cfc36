namespace ServiceDbClient
{
    /// <summary>
    /// Holds no state; the constructor takes no arguments and does nothing.
    /// </summary>
    public class DummyClass
    {
        public DummyClass()
        {
        }
    }
}
