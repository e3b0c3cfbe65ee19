/*
 * Reads a posted form that names a content item, gives its HTML and picks an action, then hands
 * that action to a new Jot instance. The actions are: save the draft, publish it, do both with
 * saving first, or clear one cached item or the whole cache. An unknown action value does nothing,
 * and the response is ended in every case.
 */
using System;
using System.Web;

namespace JotCMS
{
    public class ContentAction : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            // Every form field must be present, because a missing one makes Form return null and
            // ToString then throws before any action runs.
            String ContentName = context.Request.Form["Content_Name"].ToString();
            String ContentHTML = context.Request.Form["HTMLContent"].ToString();
            String Mode = context.Request.Form["Action"].ToString();
            Jot jotInstance = new Jot();
            switch (Mode)
            {
                case "Save":
                    jotInstance.SaveContent(ContentName, ContentHTML);
                    break;
                case "Publish":
                    jotInstance.Publish(ContentName);
                    break;
                case "SaveAndPublish":
                    jotInstance.SaveContent(ContentName, ContentHTML);
                    jotInstance.Publish(ContentName);
                    break;
                case "ResetItemCache":                    
                    jotInstance.RemoveCacheItem(ContentName);
                    break;
                case "ResetAllCache":                    
                    jotInstance.RemoveAllCacheItems();
                    break;
            }
            context.Response.End();
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
