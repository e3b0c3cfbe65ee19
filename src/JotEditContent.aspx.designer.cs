namespace JotCMS
{
    public partial class JotEditContent
    {
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtDefaultHtmlArea;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl SaveAndPublishLI;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl PublishLI;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ItemCacheLI;

        protected global::System.Web.UI.WebControls.Label CreatedBy;

        protected global::System.Web.UI.WebControls.Label Created;

        protected global::System.Web.UI.WebControls.Label UdpatedBy;

        protected global::System.Web.UI.WebControls.Label Updated;

        protected global::System.Web.UI.WebControls.HiddenField ContentName;
    }
}
