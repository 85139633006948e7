/*
 * Reads the SatelliteContractVersionAttribute version from an assembly file by loading it inside a
 * temporary AppDomain, which is unloaded afterwards. The path goes in and the result comes out
 * through the domain's "value" data slot, and any failure returns an empty string.
 */
using System;

using System.Resources;
using System.Reflection;
using System.Runtime.InteropServices;

namespace NetLibrary
{
    [Guid("EB2B8F4B-4F06-4A57-A63C-8D2A2A11A1AA")]
    public class Utils
    {

        /// <summary>
        /// Runs inside the temporary domain and replaces the path in the "value" slot with its
        /// result.
        /// </summary>
        private static void LoadAssembly()
        {

            string fileName = AppDomain.CurrentDomain.GetData("value").ToString();

            object[] attributes = Assembly.LoadFrom(fileName).GetCustomAttributes(typeof(SatelliteContractVersionAttribute), false);

            if (attributes.Length > 0)
            {
                AppDomain.CurrentDomain.SetData("value", (attributes[0] as SatelliteContractVersionAttribute).Version);
            }
            else
            {
                AppDomain.CurrentDomain.SetData("value", "");
            }

        }

        public string GetSatelliteContractVersion(string fileName)
        {

            AppDomain temporaryDomain = AppDomain.CreateDomain("MyDomain");

            try
            {

                temporaryDomain.SetData("value", fileName);

                // The assembly loads into temporaryDomain, not the caller's domain.
                temporaryDomain.DoCallBack(new CrossAppDomainDelegate(LoadAssembly));

                return temporaryDomain.GetData("value").ToString();

            }
            catch
            {
                // Failures also return "", just like a missing attribute.
                return "";
            }
            finally 
            { 
                // Unloading also releases the assembly loaded by the callback.
                AppDomain.Unload(temporaryDomain); 
            }

        }

    }
}
