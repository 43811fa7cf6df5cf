<%@ Page Inherits="Student_StudentInformation" %>
<%@ Register Assembly="AjaxControlToolkit" Namespace="AjaxControlToolkit" TagPrefix="ajax" %>
<html><body><form runat="server">
<asp:Label ID="ErrorMessage" runat="server" Visible="false"/>
NIM <asp:Label ID="NIM" runat="server"/><br>
First name <asp:TextBox ID="FirstName" runat="server"/><br>
Last name <asp:TextBox ID="LastName" runat="server"/><br>
E-mail <asp:TextBox ID="Email" runat="server"/><br>
Date of birth <asp:TextBox ID="DateofBirth" runat="server"/>
<ajax:CalendarExtender ID="CalendarDateofBirthExtender" TargetControlID="DateofBirth" runat="server"/><br>
Gender <asp:RadioButtonList ID="Gender" runat="server">
<asp:ListItem Value="F">Female</asp:ListItem><asp:ListItem Value="M">Male</asp:ListItem>
</asp:RadioButtonList>
Generation <asp:Label ID="Generation" runat="server"/><br>
Address <asp:TextBox ID="Address" runat="server"/><br>
Account created <asp:Label ID="AccountCreated" runat="server"/><br>
Password last changed <asp:Label ID="LastPasswordChangedDate" runat="server"/><br>
New password <asp:TextBox ID="NewPassword" TextMode="Password" runat="server"/><br>
Confirm new password <asp:TextBox ID="NewPasswordConfirm" TextMode="Password" runat="server"/><br>
<asp:Button ID="UpdateUser" Text="Update" OnClick="UpdateUser_Click" runat="server"/>
<asp:Button ID="CancelUpdate" Text="Cancel" OnClick="CancelUpdate_Click" runat="server"/>
</form></body></html>
