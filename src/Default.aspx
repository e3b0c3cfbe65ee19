<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><title>JotCMS</title></head>
<body>
<%= new JotCMS.Jot().GetJotContent("Welcome").PublishedContent %>
<p><a href="JotEditContent.aspx?c=Welcome">Edit</a></p>
</body>
</html>
