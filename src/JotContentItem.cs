/*
 * Holds one content row's draft and published HTML with audit fields; IsDraftPublished compares
 * the two strings, so two nulls count as published.
 */
using System;

namespace JotCMS
{
    public class JotContentItem
    {
        public string DraftContent { get; set; }
        public string PublishedContent { get; set; }
        public DateTime Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime Updated { get; set; }
        public string UpdatedBy { get; set; }

        public bool IsDraftPublished { get { return DraftContent == PublishedContent; } }
    }
}
