// Stand-in for FastReport's export base: writes a prepared report to a file.
namespace FastReport.Export
{
    public abstract class ExportBase
    {
        internal abstract void Write(Report report, string fileName);
    }
}
