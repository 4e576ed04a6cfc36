using System.ComponentModel;
using System.Text.Json;

namespace ServiceDbClient
{
    public enum DialogMode
    {
        Creating,
        Editing
    }

    /// <summary>
    /// A print form: the name the user sees and its template file in the Reports folder.
    /// </summary>
    public class ReportFormInfo
    {
        public string ReadableName { get; set; } = string.Empty;
        public string FileName { get; set; } = string.Empty;
        public int Sequence { get; set; }
    }

    /// <summary>
    /// The print forms list, ordered by Sequence and kept in Settings.reportsObj.
    /// </summary>
    public static class ReportsDataStorage
    {
        private static readonly BindingList<ReportFormInfo> _reports = new();

        public static void BindToListbox(ListBox listBox)
        {
            listBox.DataSource = null;
            listBox.DataSource = _reports;
            listBox.DisplayMember = nameof(ReportFormInfo.ReadableName);
        }

        public static void Append(ReportFormInfo report)
        {
            report.Sequence = _reports.Select(x => x.Sequence).DefaultIfEmpty(0).Max() + 1;
            _reports.Add(report);
        }

        public static void Remove(ReportFormInfo report)
        {
            _reports.Remove(report);
        }

        public static void MoveUp(ReportFormInfo report)
        {
            Swap(_reports.IndexOf(report), _reports.IndexOf(report) - 1);
        }

        public static void MoveDown(ReportFormInfo report)
        {
            Swap(_reports.IndexOf(report), _reports.IndexOf(report) + 1);
        }

        /// <summary>
        /// Swaps the places and the Sequence values of two reports; nothing moves past either end.
        /// </summary>
        private static void Swap(int index, int otherIndex)
        {
            if (index < 0 || otherIndex < 0 || otherIndex >= _reports.Count) return;
            var report = _reports[index];
            var other = _reports[otherIndex];
            (report.Sequence, other.Sequence) = (other.Sequence, report.Sequence);
            _reports.RemoveAt(index);
            _reports.Insert(otherIndex, report);
        }

        public static string ExportStorage()
        {
            return JsonSerializer.Serialize(_reports.ToList());
        }

        /// <summary>
        /// Blank or unreadable input keeps the list held now.
        /// </summary>
        public static void LoadStorage(string serializedReports)
        {
            if (string.IsNullOrWhiteSpace(serializedReports)) return;
            List<ReportFormInfo>? reports;
            try
            {
                reports = JsonSerializer.Deserialize<List<ReportFormInfo>>(serializedReports);
            }
            catch (JsonException)
            {
                return;
            }
            if (reports is null) return;
            _reports.Clear();
            foreach (var report in reports.OrderBy(x => x.Sequence))
                _reports.Add(report);
        }
    }
}
