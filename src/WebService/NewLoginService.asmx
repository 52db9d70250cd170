<%@ WebService Language="C#" Class="NewLoginService" %>
