/*
 * Reads a setting by key from the application configuration's appSettings section.
 */
using System;
using Model;
using ModelData;

namespace DAL
{
    public class clsGenralDetails
    {
       public string getConfigurationEntry(string sConfigurationEntry)
        {
            string configurationEntry;
            try
            {
                // A missing key or any exception yields an empty string, and the result is always
                // trimmed, so callers never receive null.
                configurationEntry = System.Configuration.ConfigurationManager.AppSettings[sConfigurationEntry];
                if (configurationEntry == null)
                    configurationEntry = "";
            }
            catch
            {
                configurationEntry = "";
            }
            return configurationEntry.Trim();
        }  
       
    }
}
