<%@ WebService Language="C#" Class="Garratix.API.Services.CmnWService, Garratix" %>
