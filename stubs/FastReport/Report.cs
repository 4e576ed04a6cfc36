// Stand-in for the FastReport report engine, written from ServiceDbClient's calls alone. A template
// is XML: an element with a DataSource attribute is a data band, printed once for each row of that
// source ("Orders", or a list property of the row around it such as "Orders.Products"); every Text
// attribute is printed with its [Source.Field] references filled from the current rows.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using FastReport.Data;
using FastReport.Export;

namespace FastReport
{
    public class Report : IDisposable
    {
        private static readonly Regex Reference = new(@"\[([^\[\]]+)\]");
        private readonly Dictionary<string, DataSourceBase> _dataSources = new();
        private XDocument? _template;

        /// <summary>
        /// The prepared pages as HTML fragments, one for each top element of the template.
        /// </summary>
        internal List<string> PreparedPages { get; } = new();

        public void Load(string fileName)
        {
            _template = XDocument.Load(fileName);
        }

        public void RegisterData(IEnumerable data, string name)
        {
            _dataSources[name] = new DataSourceBase(name, data);
        }

        public DataSourceBase GetDataSource(string name)
        {
            return _dataSources[name];
        }

        public void Prepare()
        {
            if (_template?.Root is null)
                throw new InvalidOperationException("Шаблон отчёта не загружен");
            PreparedPages.Clear();
            foreach (var page in _template.Root.Elements())
            {
                var html = new StringBuilder();
                Render(page, new Dictionary<string, object>(), html);
                PreparedPages.Add(html.ToString());
            }
        }

        public void Export(ExportBase export, string fileName)
        {
            export.Write(this, fileName);
        }

        private void Render(XElement element, Dictionary<string, object> rows, StringBuilder html)
        {
            var source = (string?)element.Attribute("DataSource");
            if (source is null)
            {
                var text = (string?)element.Attribute("Text");
                if (text is not null)
                    html.Append("<div>").Append(Fill(text, rows)).AppendLine("</div>");
                foreach (var child in element.Elements())
                    Render(child, rows, html);
                return;
            }

            foreach (var row in Rows(source, rows))
            {
                var inner = new Dictionary<string, object>(rows) { [source] = row };
                html.AppendLine("<div class=\"band\">");
                foreach (var child in element.Elements())
                    Render(child, inner, html);
                html.AppendLine("</div>");
            }
        }

        private IEnumerable<object> Rows(string source, Dictionary<string, object> rows)
        {
            if (_dataSources.TryGetValue(source, out var dataSource))
                return dataSource.Enabled ? dataSource.Data.Cast<object>() : Enumerable.Empty<object>();
            return (Value(source, rows) as IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>();
        }

        private static string Fill(string text, Dictionary<string, object> rows)
        {
            return Reference.Replace(text, m => SecurityElement.Escape(Convert.ToString(Value(m.Groups[1].Value, rows)) ?? string.Empty));
        }

        /// <summary>
        /// Reads "Orders.Products.Name" as the Name of the current row of the band "Orders.Products",
        /// taking the longest band path that stands at the start of the reference.
        /// </summary>
        private static object? Value(string reference, Dictionary<string, object> rows)
        {
            var path = rows.Keys.Where(k => reference.StartsWith(k + ".")).OrderByDescending(k => k.Length).FirstOrDefault();
            if (path is null)
                return null;
            object? value = rows[path];
            foreach (var name in reference.Substring(path.Length + 1).Split('.'))
                value = value?.GetType().GetProperty(name)?.GetValue(value);
            return value;
        }

        public void Dispose()
        {
        }
    }
}
