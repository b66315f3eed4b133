<%@ Application Codebehind="Global.asax.cs" Inherits="MvcApp_Kendo.MvcApplication" Language="C#" %>
