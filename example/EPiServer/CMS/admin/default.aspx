<%@ Page Language="C#" %>
Admin page of the CMS UI.
