// Stand-in for FastReport's HTML export. The pages hold only text, so there are no pictures to
// embed, no layers and no navigator; a single page with no side folder is what it always writes.
using System.IO;
using System.Text;

namespace FastReport.Export.Html
{
    public class HTMLExport : ExportBase
    {
        public bool EmbedPictures { get; set; }
        public bool SinglePage { get; set; }
        public bool SubFolder { get; set; }
        public bool Layers { get; set; }
        public bool Navigator { get; set; }

        internal override void Write(Report report, string fileName)
        {
            var html = new StringBuilder("<!DOCTYPE html>\n<html>\n<head><meta charset=\"utf-8\"></head>\n<body>\n");
            foreach (var page in report.PreparedPages)
                html.Append("<div class=\"page\">\n").Append(page).Append("</div>\n");
            html.Append("</body>\n</html>\n");
            File.WriteAllText(fileName, html.ToString(), Encoding.UTF8);
        }
    }
}
