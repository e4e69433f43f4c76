<%@ Page Language="C#" MasterPageFile="~/providers/provider_newlook_fullwidth.master" %>
