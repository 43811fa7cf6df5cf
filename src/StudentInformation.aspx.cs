/*
 * Shows and edits the signed-in user's student profile, combining a Student table row keyed by the
 * membership user's Guid with fields from the membership record itself. On the first request it
 * fills the form from both sources; on postbacks it leaves the user's edits in place. Saving
 * checks an optional new password against the membership provider's rules and writes the profile
 * columns back to the Student row. It then changes the password if one was given and stores the
 * email in the membership record.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public class Student_StudentInformation : System.Web.UI.Page
{  
  protected Label ErrorMessage;
  protected Label NIMLabel;
  protected Label NIM;
  protected Label FirstNameLabel;
  protected TextBox FirstName;
  protected Label LastNameLabel;
  protected TextBox LastName;
  protected Label EmailLabel;
  protected TextBox Email;
  protected Label DateofBirthLabel;
  protected AjaxControlToolkit.CalendarExtender CalendarDateofBirthExtender;
  protected TextBox DateofBirth;
  protected Label GenderLabel;
  protected RadioButtonList Gender;
  protected Label GenerationLabel;
  protected Label Generation;
  protected Label AddressLabel;
  protected TextBox Address;
  protected Label AccountCreatedLabel;
  protected Label AccountCreated;
  protected Label LastPasswordChangedDateLabel;
  protected Label LastPasswordChangedDate;
  protected Label NewPasswordLabel;
  protected TextBox NewPassword;
  protected Label NewPasswordConfirmLabel;
  protected TextBox NewPasswordConfirm;
  protected Button UpdateUser;
  protected Button CancelUpdate;

  protected void Page_Load(object sender, EventArgs e)
  {    
    // Loading only on the first request keeps postbacks from overwriting what the user typed
    // before UpdateUser_Click reads the controls.
    if (!Page.IsPostBack)
    {      
      // Membership.GetUser returns null when nobody is signed in, so this page expects an
      // authenticated request.
      MembershipUser UserDetail = Membership.GetUser();     
      Guid UserIdValue = (Guid)UserDetail.ProviderUserKey;     
      string strConnectionString = ConfigurationManager.ConnectionStrings["DefaultConnection"].ConnectionString;
      string sqlText = "SELECT * FROM Student WHERE UserId=@UserId";    
      using (SqlConnection mySqlConnection = new SqlConnection(strConnectionString))
      {
        mySqlConnection.Open();
        SqlCommand myCommand = new SqlCommand(sqlText, mySqlConnection);
        myCommand.Parameters.AddWithValue("@UserId", UserIdValue);
        using (SqlDataReader myReader = myCommand.ExecuteReader())
        {
          // If no row matches, the fields stay blank; if several match, the last row read wins.
          while (myReader.Read())
          {
            FirstName.Text = myReader["FirstName"].ToString();
            LastName.Text = myReader["LastName"].ToString();
            DateofBirth.Text = myReader["DateofBirth"].ToString();
            // Only an exact "F" selects the first item, and any other value, including empty,
            // selects the second.
            if (myReader["Gender"].ToString().Equals("F"))
            {
                Gender.Items[0].Selected = true;
            }
            else
            {
                Gender.Items[1].Selected = true;
            }
            Generation.Text = myReader["Generation"].ToString();
            Address.Text = myReader["Address"].ToString();
          }
        }
        myCommand.ExecuteNonQuery();
        mySqlConnection.Close();
      }
      // These values come from the membership record rather than the Student table.
      NIM.Text = UserDetail.UserName;
      Email.Text = UserDetail.Email;
      AccountCreated.Text = UserDetail.CreationDate.ToShortDateString();
      LastPasswordChangedDate.Text = UserDetail.LastPasswordChangedDate.ToShortDateString();
    }
  }
  protected void CancelUpdate_Click(object sender, EventArgs e)
  {
    Response.Redirect("Dashboard.aspx");
  }
  protected void UpdateUser_Click(object sender, EventArgs e)
  {
    // An empty new password skips every check and leaves the password unchanged. Otherwise every
    // rule must pass: for example, with a minimum length of 6, "ab1!" fails on length, and
    // "password1" has no non-alphanumeric character, so it fails when at least one is required.
    if (NewPassword.Text != "" && (NewPassword.Text != NewPasswordConfirm.Text || NewPassword.Text.Length < Membership.MinRequiredPasswordLength
      || NewPassword.Text.Count(c => !char.IsLetterOrDigit(c)) < Membership.MinRequiredNonAlphanumericCharacters
      || !Regex.IsMatch(NewPassword.Text, Membership.PasswordStrengthRegularExpression)))
    {
      ErrorMessage.Text = "<div class='response-msg error ui-corner-all'><span>Error message</span>The new password is invalid.</div>";
      ErrorMessage.Visible = true;
      return;
    }
    MembershipUser UserDetail = Membership.GetUser();    
    Guid UserIdValue = (Guid)UserDetail.ProviderUserKey;     
    string strConnectionString = ConfigurationManager.ConnectionStrings["DefaultConnection"].ConnectionString;
    // Generation is shown only as a label, so it is not part of the update.
    string sqlText = "UPDATE Student SET FirstName=@FirstName, LastName=@LastName,DateofBirth=@DateofBirth,Gender=@Gender,Address=@Address WHERE UserId=@UserId";    
    using (SqlConnection mySqlConnection = new SqlConnection(strConnectionString))
    {
      mySqlConnection.Open();
      SqlCommand myCommand = new SqlCommand(sqlText, mySqlConnection);
      myCommand.Parameters.AddWithValue("@UserId", UserIdValue);
      myCommand.Parameters.AddWithValue("@FirstName", FirstName.Text);
      myCommand.Parameters.AddWithValue("@LastName", LastName.Text);
      myCommand.Parameters.AddWithValue("@DateofBirth", DateofBirth.Text);
      // SelectedValue sends the chosen radio item's value.
      myCommand.Parameters.AddWithValue("@Gender", Gender.SelectedValue);
      myCommand.Parameters.AddWithValue("@Address", Address.Text);
      myCommand.ExecuteNonQuery();
      mySqlConnection.Close();
    }
    if (NewPassword.Text != "")
    {
      // ResetPassword returns a generated password, which then serves as the old password for
      // ChangePassword, so the user never has to enter their current one.
      string temporaryPassword = UserDetail.ResetPassword();
      UserDetail.ChangePassword(temporaryPassword, NewPassword.Text);
    }
    // The email lives in the membership record, not in the Student table, so it is saved through
    // Membership.UpdateUser.
    UserDetail.Email = Email.Text;
    Membership.UpdateUser(UserDetail);
    ErrorMessage.Text = "<div class='response-msg success ui-corner-all'><span>Sucess message</span>Your profile has been updated...</div>";
    ErrorMessage.Visible = true;  
  }
}
