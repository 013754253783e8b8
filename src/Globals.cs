using System;
using System.IO;
using System.ServiceModel;
using System.Xml;

namespace TorvaVex
{
    public static class Globals
    {
        // the app's SQLite store in the personal folder; the setting TORVAVEX_DB names another file
        public static string DBPath => Environment.GetEnvironmentVariable("TORVAVEX_DB")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TorvaVex.db3");

        // the INControl service's address, from the setting TORVAVEX_ENDPOINT
        public static EndpointAddress Endpoint => new EndpointAddress(Environment.GetEnvironmentVariable("TORVAVEX_ENDPOINT"));

        // the address IsOnline pings, from the setting TORVAVEX_PING_ADDRESS
        public static string PingAddress => Environment.GetEnvironmentVariable("TORVAVEX_PING_ADDRESS") ?? "203.0.113.10";

        public static BasicHttpsBinding CreateBasicHttpsBinding()
        {
            // room for subscriber logos, photos and signatures
            return new BasicHttpsBinding(BasicHttpsSecurityMode.Transport)
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                ReaderQuotas = XmlDictionaryReaderQuotas.Max,
            };
        }

        public static string GetVersionInfo()
        {
            return "TorvaVex " + typeof(Globals).Assembly.GetName().Version.ToString(3);
        }
    }
}
