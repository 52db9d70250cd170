<%@ WebService Language="C#" Class="MallService" %>
