<%@ WebService Language="C#" Class="Garratix.API.BaseWService, Garratix" %>
