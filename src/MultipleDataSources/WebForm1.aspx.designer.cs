namespace MultipleDataSources
{


    public partial class WebForm1
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::GrapeCity.ActiveReports.Web.WebViewer WebViewer1;
    }
}
