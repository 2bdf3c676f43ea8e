/*
 * Loads a page report definition from an .rdlx file in the site's Reports folder and shows it in
 * the page's WebViewer. Before the report is shown, the page subscribes to the report's
 * LocateDataSource event. When the report asks for a data set, OnLocateDataSource checks the data
 * source and data set names and hands back one of two in-memory tables built in code. Each table
 * is created fresh on every call.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Extensibility.Data;

namespace MultipleDataSources
{
    public partial class WebForm1 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Server.MapPath turns the site-relative report path into a physical file path, so the
            // .rdlx file must exist under the application's Reports folder.
            var report = new GrapeCity.ActiveReports.PageReport(new System.IO.FileInfo(Server.MapPath("Reports/RDL动态数据源.rdlx")));
            // With this handler attached, the report's data sets are filled by OnLocateDataSource,
            // which returns tables built in code.
            report.Document.LocateDataSource += new GrapeCity.ActiveReports.LocateDataSourceEventHandler(OnLocateDataSource);

            this.WebViewer1.Report = report;
        }

        /// <summary>
        /// Only two name pairs get data: DataSource1 with DataSet1 gets products, and DataSource2
        /// with DataSet3 gets suppliers. Any other pair leaves args.Data unset.
        /// </summary>
        private void OnLocateDataSource(object sender, GrapeCity.ActiveReports.LocateDataSourceEventArgs args)
        {
            if (args.DataSourceName == "DataSource1")
            {
                if (args.DataSetName == "DataSet1")
                {
                    // 返回列表源的数据
                    args.Data = this.GetProducts();
                }
            }

            if (args.DataSourceName == "DataSource2")
            {
                if (args.DataSetName == "DataSet3")
                {
                    // 返回列表源的数据
                    args.Data = this.GetSuppliers();
                }
            }

        }

        /// <summary>
        /// Builds twelve product rows with codes A001 to A012; the same fruit name can appear under
        /// different codes.
        /// </summary>
        private DataTable GetProducts()
        {
            // 1.创建表
            DataTable dataTable = new DataTable();
            // 2.创建列名
            dataTable.Columns.Add("产品编号");
            // Columns are added without a type, so DataTable makes them strings; a value such as
            // 10 is stored as "10".
            dataTable.Columns.Add("产品名称");
            dataTable.Columns.Add("单价");
            dataTable.Columns.Add("库存量");
            dataTable.Columns.Add("产地");

            // 3. 创建行并添加
            dataTable.Rows.Add("A001", "苹果", 10, 300, "中国");
            dataTable.Rows.Add("A002", "葡萄", 20, 200, "中国");
            dataTable.Rows.Add("A003", "香蕉", 30, 400, "中国");
            dataTable.Rows.Add("A004", "菠萝", 110, 360, "中国");
            dataTable.Rows.Add("A005", "芒果", 210, 270, "中国");
            dataTable.Rows.Add("A006", "香蕉", 130, 440, "中国");
            dataTable.Rows.Add("A007", "苹果", 120, 330, "中国");
            dataTable.Rows.Add("A008", "葡萄", 220, 270, "中国");
            dataTable.Rows.Add("A009", "香蕉", 320, 440, "中国");
            dataTable.Rows.Add("A010", "苹果", 180, 600, "中国");
            dataTable.Rows.Add("A011", "葡萄", 420, 280, "中国");
            dataTable.Rows.Add("A012", "提子", 330, 470, "中国");
            return dataTable;
        }

        /// <summary>
        /// Builds twelve supplier rows in the same way; values go into the columns in the order
        /// they were added.
        /// </summary>
        private DataTable GetSuppliers()
        {
            // 1.创建表
            DataTable dataTable = new DataTable();
            // 2.创建列名
            dataTable.Columns.Add("供应商");
            dataTable.Columns.Add("产品名称");
            dataTable.Columns.Add("产品编号");
            dataTable.Columns.Add("产品ID");
            dataTable.Columns.Add("产地");

            // 3. 创建行并添加
            dataTable.Rows.Add("王大牛", "玻璃杯", 10, 300, "中国");
            dataTable.Rows.Add("王二牛", "玻璃杯", 20, 200, "中国");
            dataTable.Rows.Add("王三牛", "玻璃杯", 30, 400, "中国");
            dataTable.Rows.Add("王四牛", "玻璃杯", 10, 300, "中国");
            dataTable.Rows.Add("王五牛", "玻璃杯", 20, 200, "中国");
            dataTable.Rows.Add("王六牛", "玻璃杯", 30, 400, "中国");
            dataTable.Rows.Add("王七牛", "玻璃杯", 10, 300, "中国");
            dataTable.Rows.Add("王八牛", "玻璃杯", 20, 200, "中国");
            dataTable.Rows.Add("王旧牛", "玻璃杯", 30, 400, "中国");
            dataTable.Rows.Add("王牛牛", "玻璃杯", 10, 300, "中国");
            dataTable.Rows.Add("王牛一", "玻璃杯", 20, 200, "中国");
            dataTable.Rows.Add("王牛二", "玻璃杯", 30, 400, "中国");
            return dataTable;
        }


    }
}
