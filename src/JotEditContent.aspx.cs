/*
 * Fills the editor page for the content item named in the c query-string parameter. The name goes
 * into a hidden field, and a Jot in edit mode loads the item so its draft HTML and its creation
 * and update details can be shown. Without that parameter, every control keeps its markup values.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace JotCMS
{
    public partial class JotEditContent : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString.Count > 0 && Request.QueryString["c"] != null)
            {
                this.ContentName.Value = Request.QueryString["c"];

                Jot theJot = new Jot();
                theJot.CurrentJotMode = Jot.JotMode.Edit;
                JotContentItem theItem = theJot.GetJotContent(this.ContentName.Value);
                txtDefaultHtmlArea.InnerText = theItem.DraftContent;                
                // DateTime.MinValue marks a date that was never set, so the label keeps its markup
                // text instead of showing that value.
                if (theItem.Updated != DateTime.MinValue) Updated.Text = theItem.Updated.ToString();                
                UdpatedBy.Text = theItem.UpdatedBy;
                if (theItem.Created != DateTime.MinValue) Created.Text = theItem.Created.ToString();
                CreatedBy.Text = theItem.CreatedBy;
                
                // Hide the Item Cache reset link if caching is disabled.
                if (JotCMSConfiguration.GetConfig().Cache == false)
                {
                    ItemCacheLI.Visible = false;
                }

                // Hide the publish link if there is no draft.
                PublishLI.Visible = !theItem.IsDraftPublished;
            }
        }
    }
}
