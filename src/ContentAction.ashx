<%@ WebHandler Language="C#" CodeBehind="ContentAction.ashx.cs" Class="JotCMS.ContentAction" %>
