// Stand-in for FastReport's registered data source: a named list that a template's bands print
// only while it is enabled.
using System.Collections;

namespace FastReport.Data
{
    public class DataSourceBase
    {
        internal DataSourceBase(string name, IEnumerable data)
        {
            Name = name;
            Data = data;
        }

        public string Name { get; }
        public bool Enabled { get; set; }
        internal IEnumerable Data { get; }
    }
}
