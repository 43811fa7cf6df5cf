// Stand-in for the AjaxControlToolkit package, which no registry here serves: the browser's date picker on the target text box.
using System.Web.UI;

namespace AjaxControlToolkit
{
  public class CalendarExtender : Control
  {
    public string TargetControlID { get; set; }

    protected override void Render(HtmlTextWriter writer)
    {
      writer.Write("<script>document.getElementById('" + NamingContainer.FindControl(TargetControlID).ClientID + "').type='date'</script>");
    }
  }
}
