<%@ Page Inherits="Student_Dashboard" %>
<html><body><form runat="server">
Welcome <asp:LoginName ID="LoginName1" runat="server"/>
<a href="StudentInformation.aspx">Student information</a>
</form></body></html>
