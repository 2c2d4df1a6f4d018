<%@ WebHandler Language="C#" CodeBehind="Default.ashx.cs" Class="SYVIREX.Web.Default" %>
