<%@ Application Inherits="CustomHtmlHelpers.MvcApplication" Language="C#" %>
