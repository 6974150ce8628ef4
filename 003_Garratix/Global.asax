<%@ Application Inherits="Garratix.MvcApplication" Language="C#" %>
