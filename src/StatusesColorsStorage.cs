using System.Text.Json;

namespace ServiceDbClient
{
    /// <summary>
    /// The colour of the orders list's rows for each status id, kept in Settings.statusesColors.
    /// </summary>
    public static class StatusesColorsStorage
    {
        private static Dictionary<int, int> _colors = new();

        public static Color? GetColor(int statusId)
        {
            return _colors.TryGetValue(statusId, out var argb) ? Color.FromArgb(argb) : null;
        }

        public static void AddColor(int statusId, Color color)
        {
            _colors[statusId] = color.ToArgb();
        }

        public static void RemoveColor(int statusId)
        {
            _colors.Remove(statusId);
        }

        public static string ExportStorage()
        {
            return JsonSerializer.Serialize(_colors);
        }

        /// <summary>
        /// Blank or unreadable input keeps the colours held now.
        /// </summary>
        public static void LoadStorage(string serializedColors)
        {
            if (string.IsNullOrWhiteSpace(serializedColors)) return;
            try
            {
                _colors = JsonSerializer.Deserialize<Dictionary<int, int>>(serializedColors) ?? _colors;
            }
            catch (JsonException) { }
        }
    }
}
