<%@ Page Language="C#" Inherits="System.Web.Mvc.ViewPage" %>
Sorry, an error occurred while processing your request.
