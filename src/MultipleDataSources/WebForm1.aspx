<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WebForm1.aspx.cs" Inherits="MultipleDataSources.WebForm1" %>
<%@ Register Assembly="GrapeCity.ActiveReports" Namespace="GrapeCity.ActiveReports.Web" TagPrefix="ActiveReportsWeb" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>RDL动态数据源</title>
</head>
<body>
    <form id="form1" runat="server">
        <ActiveReportsWeb:WebViewer ID="WebViewer1" runat="server" />
    </form>
</body>
</html>
