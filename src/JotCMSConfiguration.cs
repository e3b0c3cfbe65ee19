using System.Configuration;
using System.Linq;
using System.Web;


namespace JotCMS
{
    /// <summary>
    /// Class to surface the JotCMS configuration file as a object instance.
    /// </summary>
    public class JotCMSConfiguration : ConfigurationSection
    {
        /// <summary>
        /// Method to return the instance of the JotCMS configuraiton in the web.config
        /// </summary>
        /// <returns></returns>
        public static JotCMSConfiguration GetConfig()
        {
            // The "as" cast returns null if no section is registered at this path or the section
            // has another type.
            return ConfigurationManager.GetSection("JotCMSGroup/JotCMSConfiguration") as JotCMSConfiguration;
        }

        /// <summary>
        /// Connection string name to use to get content from the database.
        /// </summary>
        [ConfigurationProperty("ConnectionStringName", IsRequired = true, DefaultValue = "JotCMS")]
        public string ConnectionStringName
        {
            // IsRequired means the attribute must be present, so a missing attribute raises a
            // configuration error when the section loads, and the default is not used in its
            // place.
            get
            {
                return this["ConnectionStringName"] as string;
            }
        }

        /// <summary>
        /// Cache results from the database.
        /// </summary>
        [ConfigurationProperty("Cache", IsRequired = true, DefaultValue = true)]
        public bool Cache
        {
            get
            {
                // A direct cast works because the configuration system converts the attribute text
                // to bool before this getter runs.
                return (bool)this["Cache"];
            }
        }

        /// <summary>
        /// Duration
        /// </summary>
        [ConfigurationProperty("CacheDuration", IsRequired = true, DefaultValue = 720)]
        public int CacheDuration
        {
            get
            {
                return (int)this["CacheDuration"];
            }
        }

        /// <summary>
        /// Semi-colon (;) delimited list of ASP.Net roles that have JotCMS editor rights.
        /// </summary>
        [ConfigurationProperty("EditorRoles", IsRequired = true)]
        public string EditorRoles
        {
            // There is no default here, and splitting on semicolons is left to the callers.
            get
            {
                return this["EditorRoles"] as string;
            }
        }
    }
}
