using System.Reflection;

namespace ServiceDb.LibHelper
{
    public interface ILibHelper
    {
    }

    public static class DataGridViewExtensions
    {
        /// <summary>
        /// DoubleBuffered is protected on controls; setting it stops a large grid from flickering
        /// while it scrolls.
        /// </summary>
        public static void SetDoubleBuffered(this DataGridView dataGridView, bool value)
        {
            typeof(DataGridView)
                .GetProperty("DoubleBuffered", BindingFlags.Instance | BindingFlags.NonPublic)!
                .SetValue(dataGridView, value);
        }
    }
}
