<%@ Page Language="C#" CodeBehind="JotEditContent.aspx.cs" Inherits="JotCMS.JotEditContent" %>
<!DOCTYPE html>
<html>
<head><title>JotCMS editor</title></head>
<body>
<form runat="server">
<asp:HiddenField ID="ContentName" runat="server" />
<textarea id="txtDefaultHtmlArea" runat="server" rows="20" cols="80"></textarea>
<p>Created <asp:Label ID="Created" runat="server" /> by <asp:Label ID="CreatedBy" runat="server" />,
updated <asp:Label ID="Updated" runat="server" /> by <asp:Label ID="UdpatedBy" runat="server" /></p>
<ul>
<li><a href="#" onclick="return jot('Save')">Save</a></li>
<li id="SaveAndPublishLI" runat="server"><a href="#" onclick="return jot('SaveAndPublish')">Save and publish</a></li>
<li id="PublishLI" runat="server"><a href="#" onclick="return jot('Publish')">Publish</a></li>
<li id="ItemCacheLI" runat="server"><a href="#" onclick="return jot('ResetItemCache')">Reset item cache</a></li>
<li><a href="#" onclick="return jot('ResetAllCache')">Reset all cache</a></li>
</ul>
</form>
<script>
function jot(action) {
    fetch('ContentAction.ashx', { method: 'POST', body: new URLSearchParams({
        Content_Name: document.getElementById('ContentName').value,
        HTMLContent: document.getElementById('txtDefaultHtmlArea').value,
        Action: action }) }).then(function () { location.reload(); });
    return false;
}
</script>
</body>
</html>
