/*
 * Stores named HTML blocks in a JotContent table with a draft and a published copy, reading
 * through the ASP.NET runtime cache outside Edit mode. GetJotContent serves reads, SaveContent
 * writes the draft and Publish copies it to published. Each of them uses Open and Command to get a
 * provider-neutral connection and positional parameters. Cached copies stay until they expire or a
 * RemoveCache method drops them.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data.Common;
using System.Web;

namespace JotCMS
{
    public class Jot
    {
        public enum JotMode { View, Edit }

        private const string CachePrefix = "JotCMS:";

        public JotMode CurrentJotMode { get; set; }

        public JotContentItem GetJotContent(string name)
        {
            JotCMSConfiguration config = JotCMSConfiguration.GetConfig();
            // Edit mode always reads the database so editors see their latest draft; cache entries
            // are keyed by the name under CachePrefix.
            bool useCache = CurrentJotMode != JotMode.Edit && config.Cache;
            JotContentItem item = useCache ? HttpRuntime.Cache[CachePrefix + name] as JotContentItem : null;
            if (item != null) return item;
            // A name with no row yields an item with null contents and MinValue dates, and that
            // empty item is cached too.
            item = new JotContentItem();
            using (DbConnection connection = Open())
            using (DbDataReader reader = Command(connection, "SELECT * FROM JotContent WHERE Name = @p0", name).ExecuteReader())
            {
                if (reader.Read())
                {
                    item.DraftContent = reader["DraftContent"] as string;
                    item.PublishedContent = reader["PublishedContent"] as string;
                    // DBNull fails the nullable cast, so a null column becomes DateTime.MinValue.
                    item.Created = reader["Created"] as DateTime? ?? DateTime.MinValue;
                    item.CreatedBy = reader["CreatedBy"] as string;
                    item.Updated = reader["Updated"] as DateTime? ?? DateTime.MinValue;
                    item.UpdatedBy = reader["UpdatedBy"] as string;
                }
            }
            // Absolute expiry CacheDuration minutes from now, so 10 gives ten minutes, with no
            // sliding renewal.
            if (useCache) HttpRuntime.Cache.Insert(CachePrefix + name, item, null, DateTime.Now.AddMinutes(config.CacheDuration), TimeSpan.Zero);
            return item;
        }

        public void SaveContent(string name, string html)
        {
            string user = HttpContext.Current.User?.Identity.Name ?? "";
            using (DbConnection connection = Open())
            {
                // Zero rows updated means no row holds this name, so the insert creates it,
                // filling Created and CreatedBy rather than Updated.
                if (Command(connection, "UPDATE JotContent SET DraftContent = @p1, Updated = @p2, UpdatedBy = @p3 WHERE Name = @p0", name, html, DateTime.Now, user).ExecuteNonQuery() == 0)
                    Command(connection, "INSERT INTO JotContent (Name, DraftContent, Created, CreatedBy) VALUES (@p0, @p1, @p2, @p3)", name, html, DateTime.Now, user).ExecuteNonQuery();
            }
        }

        public void Publish(string name)
        {
            // Copies within the row, so the last saved draft becomes live; an unknown name changes
            // nothing.
            using (DbConnection connection = Open())
                Command(connection, "UPDATE JotContent SET PublishedContent = DraftContent WHERE Name = @p0", name).ExecuteNonQuery();
        }

        public void RemoveCacheItem(string name)
        {
            HttpRuntime.Cache.Remove(CachePrefix + name);
        }

        public void RemoveAllCacheItems()
        {
            // The prefix test leaves alone entries that other code put in the same cache.
            foreach (DictionaryEntry entry in HttpRuntime.Cache)
                if (entry.Key.ToString().StartsWith(CachePrefix)) HttpRuntime.Cache.Remove(entry.Key.ToString());
        }

        private static DbConnection Open()
        {
            ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[JotCMSConfiguration.GetConfig().ConnectionStringName];
            DbConnection connection = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection();
            connection.ConnectionString = settings.ConnectionString;
            connection.Open();
            return connection;
        }

        private static DbCommand Command(DbConnection connection, string sql, params object[] values)
        {
            DbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            for (int i = 0; i < values.Length; i++)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@p" + i;
                parameter.Value = values[i];
                command.Parameters.Add(parameter);
            }
            return command;
        }
    }
}
