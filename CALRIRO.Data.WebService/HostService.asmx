<%@ WebService Language="C#" Class="CALRIRO.Data.WebService.HostService" %>
