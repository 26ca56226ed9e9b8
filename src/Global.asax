<%@ Application Codebehind="GridWithMultipleCharts/Global.asax.cs" Inherits="GridWithMultipleCharts.MvcApplication" Language="C#" %>
