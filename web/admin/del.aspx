<%@ Page Language="C#" Inherits="admin_del" %>
