<%@ WebService Language="C#" Class="Garratix.API.Services.DoctorWService, Garratix" %>
