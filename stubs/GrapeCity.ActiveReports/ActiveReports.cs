// Stand-in for GrapeCity ActiveReports, which no registry here serves: it reads a report definition's data sets
// and renders each as an HTML table of the data that the LocateDataSource event hands back.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Xml.Linq;
using GrapeCity.ActiveReports.Extensibility.Data;

namespace GrapeCity.ActiveReports
{
    /// <summary>
    /// Render raises LocateDataSource once per data set through Locate, so a handler must be
    /// attached before rendering, or each table gets only its header row of field names.
    /// </summary>
    public delegate void LocateDataSourceEventHandler(object sender, LocateDataSourceEventArgs args);

    public class LocateDataSourceEventArgs : EventArgs
    {
        public string DataSourceName { get; set; }
        public string DataSetName { get; set; }
        public object Data { get; set; }
    }

    public class PageReport
    {
        public PageReport(FileInfo file)
        {
            Document = new PageDocument(XDocument.Load(file.FullName).Descendants("DataSet").Select(e => new DataSetDefinition(e)).ToList());
        }

        public PageDocument Document { get; private set; }
    }

    public class PageDocument
    {
        public PageDocument(List<DataSetDefinition> dataSets)
        {
            DataSets = dataSets;
        }

        public event LocateDataSourceEventHandler LocateDataSource;

        public List<DataSetDefinition> DataSets { get; private set; }

        public DataTable Locate(DataSetDefinition dataSet)
        {
            var args = new LocateDataSourceEventArgs { DataSourceName = dataSet.DataSourceName, DataSetName = dataSet.Name };
            LocateDataSource?.Invoke(this, args);
            // Data that is not a DataTable becomes null here, so that set also renders only its
            // header row.
            return args.Data as DataTable;
        }
    }
}

namespace GrapeCity.ActiveReports.Extensibility.Data
{
    // One data set of a report definition: its name, the data source that its query names, and its fields.
    public class DataSetDefinition
    {
        public DataSetDefinition(XElement dataSet)
        {
            Name = (string)dataSet.Attribute("Name");
            DataSourceName = (string)dataSet.Element("Query").Element("DataSourceName");
            Fields = dataSet.Descendants("Field").Select(f => (string)f.Attribute("Name")).ToList();
        }

        public string Name { get; private set; }
        public string DataSourceName { get; private set; }
        public List<string> Fields { get; private set; }
    }
}

namespace GrapeCity.ActiveReports.Web
{
    public class WebViewer : Control
    {
        public PageReport Report { get; set; }

        protected override void Render(HtmlTextWriter writer)
        {
            foreach (var dataSet in Report.Document.DataSets)
            {
                var data = Report.Document.Locate(dataSet);
                writer.Write("<table><tr>" + Cells("th", dataSet.Fields) + "</tr>");
                if (data != null)
                    foreach (DataRow row in data.Rows)
                        writer.Write("<tr>" + Cells("td", dataSet.Fields.Select(f => row[f])) + "</tr>");
                writer.WriteLine("</table>");
            }
        }

        private static string Cells(string tag, IEnumerable<object> values)
        {
            return string.Concat(values.Select(v => "<" + tag + ">" + HttpUtility.HtmlEncode(v) + "</" + tag + ">"));
        }
    }
}
