using global::AutorizovanaKonverzeGlobals;
using System.Security.Cryptography;
using Extensions = AutorizovanaKonverzeGlobals.Extensions;
using RegularExpressions = AutorizovanaKonverzeGlobals.RegularExpressions;

namespace AutorizovanaKonverze.Database
{
    /// <summary>
    /// Příprava databáze před vlastním použitím aplikace.
    /// </summary>
    public static class Init
    {
        /// <summary>
        /// Provede vlastní kontrolu a aktualizaci databáze.
        /// </summary>
        public static void InitApplication()
        {
            // Startup preparation is only this call: the version check and any upgrade run here,
            // and further preparation would belong after it.
            Versioning.CheckAndUpdateDatabase();
        }


    }
}
