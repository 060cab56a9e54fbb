using System;
using System.Linq;
using AutorizovanaKonverze.Global;

namespace AutorizovanaKonverze.Database
{
    /// <summary>
    /// Brings stored data up one version step at a time until the value in Verze equals
    /// appDbVersion. Every step writes its target version itself, and the walk depends on that.
    /// </summary>
    public static class Versioning
    {
        /// <summary>
        /// Aktualni verze aplikacnich dat, tj. Data, ktera aplikace ocekava a ktera by mela byt ulozena v Databazi
        /// </summary>
        private static String appDbVersion
        {
            // Must equal the version written by the last UpdateFromXToY step. If a new step is
            // added without raising this value, or this value is raised without a step that
            // reaches it, CheckAndUpdateDatabase ends in the exception.
            get { return "0.9.6"; }
        }

        /// <summary>
        /// Zkontroluje verzi databaze, je li potreba, provede update
        /// </summary>
        public static void CheckAndUpdateDatabase()
        {
            // Each pass through CheckVersion applies at most one step, so a database at null needs
            // eight passes to reach the current version; the limit of 100 passes is far above
            // that.
            int i = 0;
            while (!CheckVersion())
            {
                i++;
                // A stored version that matches no branch in RunSQLUpdateScript, such as one newer
                // than appDbVersion, changes nothing and keeps CheckVersion false, so the loop
                // ends here instead of spinning forever.
                if (i > 100) { throw new Exception("Verze databáze je novější než verze programu!"); }
            }
        }

        /// <summary>
        /// Overi verzi aplikacnich dat ulozenou v databazi, vola RunSQLUpdateScript, kdyz je to potreba
        /// </summary>
        private static Boolean CheckVersion()
        {
            // This is null when the Verze row with IdVerze 1 is missing, and RunSQLUpdateScript
            // treats that as an uninitialized database.
            string dbVersion = GetDbVersion();
            if (dbVersion != appDbVersion)
            {
                // Return false even after a step, so the caller reads the version again and
                // applies the next step.
                RunSQLUpdateScript(dbVersion);
                return false;
            }
            else
            {
                return true;
            }
            
        }


        /// <summary>
        /// Vrati verzi ulozenou v databazi
        /// </summary>
        /// <returns></returns>
        private static String GetDbVersion()
        {
            using (Database.DB db = new DB(global::AutorizovanaKonverze.Global.Paths.GetConnectionString()))
            {
                // Only row 1 is read, but the update steps change db.Verze.First(). The two agree
                // only while row 1 is the sole row, which UpdateFromInitTo080 creates.
                var query = db.Verze.Where(v => v.IdVerze == 1).Select(v => v.Verze1).FirstOrDefault();
                return query;
            }
        }


        /// <summary>
        /// Spusti patricny skript pro prechod z dbVersion na novejsi nejblizsi verzi aplikace
        /// Updating fuction
        /// </summary>
        /// <param name="dbVersion"></param>
        private static void RunSQLUpdateScript(string dbVersion)
        {
            // The checks are separate ifs on the value passed in, not a chain. One call therefore
            // runs only the step that matches dbVersion, even though a step changes the stored
            // version.
            if (dbVersion == null){ UpdateFromInitTo080(); }
            if (dbVersion == "0.8.0") { UpdateFrom080To090(); }
            if (dbVersion == "0.9.0") { UpdateFrom090To091(); }
            if (dbVersion == "0.9.1") { UpdateFrom091To092(); }
            if (dbVersion == "0.9.2") { UpdateFrom092To093(); }
            if (dbVersion == "0.9.3") { UpdateFrom093To094(); }
            if (dbVersion == "0.9.4") { UpdateFrom094To095(); }
            if (dbVersion == "0.9.5") { UpdateFrom095To096(); }
        }

        /// <summary>
        /// Nejzakladnejsi update aplikacnich dat v databazi. Provadi se poprve, nasleduje UpdateFrom080To090
        /// </summary>
        private static void UpdateFromInitTo080()
        {
            // Enum rows are stored with explicit ids, and the role id 1 given to the default user
            // below depends on them. Running this step again on filled tables would insert
            // duplicate keys.
            using (Database.DB db = new DB(global::AutorizovanaKonverze.Global.Paths.GetConnectionString()))
            {
                //create enum tables
                Enum_StavCertifikatu stavOK = new Enum_StavCertifikatu();
                stavOK.IdStavCertifikatu = 1;
                stavOK.Stav = "OK";
                db.Enum_StavCertifikatu.InsertOnSubmit(stavOK);
                Enum_StavCertifikatu stavNotOK = new Enum_StavCertifikatu();
                stavNotOK.IdStavCertifikatu = 2;
                stavNotOK.Stav = "Not OK";
                db.Enum_StavCertifikatu.InsertOnSubmit(stavNotOK);

                Enum_UzivatelskaRole roleAdmin = new Enum_UzivatelskaRole();
                roleAdmin.IdUzivatelskaRole = 1;
                roleAdmin.Role = "admin";
                db.Enum_UzivatelskaRole.InsertOnSubmit(roleAdmin);
                Enum_UzivatelskaRole roleUzivatel = new Enum_UzivatelskaRole();
                roleUzivatel.IdUzivatelskaRole = 2;
                roleUzivatel.Role = "uživatel";
                db.Enum_UzivatelskaRole.InsertOnSubmit(roleUzivatel);

                Enum_TypKonverze el = new Enum_TypKonverze();
                el.IdTypKonverze = 1; el.Typ = "EL";
                db.Enum_TypKonverze.InsertOnSubmit(el);
                Enum_TypKonverze le = new Enum_TypKonverze();
                le.IdTypKonverze = 2; le.Typ = "LE";
                db.Enum_TypKonverze.InsertOnSubmit(le);

                Enum_TypPoplatku osvobozen = new Enum_TypPoplatku();
                osvobozen.IdTypPoplatku = 1; osvobozen.Poplatek = "Osvobozeno";
                db.Enum_TypPoplatku.InsertOnSubmit(osvobozen);
                Enum_TypPoplatku poplatek = new Enum_TypPoplatku();
                poplatek.IdTypPoplatku = 2; poplatek.Poplatek = "Poplatek";
                db.Enum_TypPoplatku.InsertOnSubmit(poplatek);

                // This first submit stores the enum rows before the raw INSERT below, which runs
                // outside the change tracker and refers to role 1.
                db.SubmitChanges();

                //create vychozi uzivatel
                db.ExecuteCommand("INSERT INTO Uzivatel VALUES ('Výchozí uživatel', 'admin', 1, NULL, '', '', 'false', NULL, NULL)");

                //save default application and conversion settings
                GlobalniNastaveni app = new GlobalniNastaveni();
                app.IdGlobalniNastaveni = 1;
                app.Xml = defaultApplicationSetting;
                db.GlobalniNastaveni.InsertOnSubmit(app);
                GlobalniNastaveni conversions = new GlobalniNastaveni();
                conversions.IdGlobalniNastaveni = 2;
                conversions.Xml = defaultConversionSetting;
                db.GlobalniNastaveni.InsertOnSubmit(conversions);

                //save version
                Verze ver = new Verze();
                ver.IdVerze = 1;
                ver.Verze1 = "0.8.0";
                db.Verze.InsertOnSubmit(ver);

                //save changes
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Aktualizace z data ulozenych v databazi v 0.8.0 na data z verze 0.9.0
        /// </summary>
        private static void UpdateFrom080To090()
        {
            using (Database.DB db = new DB(global::AutorizovanaKonverze.Global.Paths.GetConnectionString()))
            {
                //save new default application setting
                GlobalniNastaveni app = db.GlobalniNastaveni.Where(i => i.IdGlobalniNastaveni == 1).First();
                app.Xml = defaultApplicationSetting;

                //save new default global conversion settings
                GlobalniNastaveni conversions = new GlobalniNastaveni();
                conversions.IdGlobalniNastaveni = 3;
                conversions.Xml = defaultGlobalConversionSetting;
                db.GlobalniNastaveni.InsertOnSubmit(conversions);

                //save new version
                Verze ver = db.Verze.First();
                ver.Verze1 = "0.9.0";

                //save changes
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Aktualizace z data ulozenych v databazi v 0.9.0 na data z verze 0.9.1
        /// </summary>
        private static void UpdateFrom090To091()
        {
            using (Database.DB db = new DB(global::AutorizovanaKonverze.Global.Paths.GetConnectionString()))
            {
                //change datumVstupnihoDokumentu to null-able
                db.ExecuteCommand("ALTER TABLE Konverze ALTER COLUMN datumVstupnihoDokumentu Datetime NULL;");

                //save new version
                Verze ver = db.Verze.First();
                ver.Verze1 = "0.9.1";

                //save changes
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Aktualizace z data ulozenych v databazi v 0.9.1 na data z verze 0.9.2
        /// </summary>
        private static void UpdateFrom091To092()
        {
            using (Database.DB db = new DB(global::AutorizovanaKonverze.Global.Paths.GetConnectionString()))
            {
                //change vstupiDokument not null-able
                db.ExecuteCommand("ALTER TABLE Konverze ALTER COLUMN vstupniDokument NVarChar(2000) NOT NULL;");

                //save new version
                Verze ver = db.Verze.First();
                ver.Verze1 = "0.9.2";

                //save changes
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Aktualizace z data ulozenych v databazi v 0.9.2 na data z verze 0.9.3
        /// </summary>
        private static void UpdateFrom092To093()
        {
            using (Database.DB db = new DB(global::AutorizovanaKonverze.Global.Paths.GetConnectionString()))
            {
                //save new default conversion settings
                GlobalniNastaveni conversions = db.GlobalniNastaveni.Where(i => i.IdGlobalniNastaveni == 2).First();
                // Overwrites settings row 2 with the current default. Any conversion settings the
                // user had saved there are replaced.
                conversions.Xml = defaultConversionSetting;

                //save new version
                Verze ver = db.Verze.First();
                ver.Verze1 = "0.9.3";

                //save changes
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Aktualizace z data ulozenych v databazi v 0.9.3 na data z verze 0.9.4
        /// </summary>
        private static void UpdateFrom093To094()
        {
            using (Database.DB db = new DB(global::AutorizovanaKonverze.Global.Paths.GetConnectionString()))
            {
                //update konverze
                db.ExecuteCommand("ALTER TABLE Konverze ADD uloziste NVarChar(2000) NULL;" );
                //update uzivatele
                db.ExecuteCommand("ALTER TABLE Uzivatel ADD ELKonverze Bit NOT NULL DEFAULT(1);");
                db.ExecuteCommand("ALTER TABLE Uzivatel ADD LEKonverze Bit NOT NULL DEFAULT(1);");

                //save new version
                Verze ver = db.Verze.First();
                ver.Verze1 = "0.9.4";

                //save changes
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Aktualizace z data ulozenych v databazi v 0.9.4 na data z verze 0.9.5
        /// </summary>
        private static void UpdateFrom094To095()
        {
            using (Database.DB db = new DB(global::AutorizovanaKonverze.Global.Paths.GetConnectionString()))
            {
                //save new default global conversion settings
                GlobalniNastaveni conversions = db.GlobalniNastaveni.Where(i => i.IdGlobalniNastaveni == 3).First();
                // Replaces the global conversion URLs stored in 0.9.0 with the current default
                // text.
                conversions.Xml = defaultGlobalConversionSetting;

                //save new version
                Verze ver = db.Verze.First();
                ver.Verze1 = "0.9.5";

                //save changes
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Aktualizace z data ulozenych v databazi v 0.9.5 na data z verze 0.9.6
        /// </summary>
        private static void UpdateFrom095To096()
        {
            using (Database.DB db = new DB(global::AutorizovanaKonverze.Global.Paths.GetConnectionString()))
            {
                //update vysledek konverze
                db.ExecuteCommand("ALTER TABLE VysledekKonverze ADD DocumentOpened Bit NOT NULL DEFAULT(0);");

                //save new version
                Verze ver = db.Verze.First();
                ver.Verze1 = "0.9.6";

                //save changes
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// XML obsahujici vychozi nastaveni aplikace
        /// </summary>
        private static String defaultApplicationSetting
        {
            // Every step that writes this property stores the text it holds at the time that step
            // runs. A change here affects fresh installs and databases still below 0.9.0, but not
            // databases past that step.
            get
            {
                return @"<ApplicationGlobalSettings xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema""><runAtStartup>false</runAtStartup><maximize>false</maximize><connectionSettings>settings-IE</connectionSettings><proxy /><authentification>authentification-Windows</authentification><proxyAuthentificationName /><proxyAuthentificationPassword /></ApplicationGlobalSettings>";
            }
        }
        
        /// <summary>
        /// XML obsahujici vychozi nastaveni konverze - klasicka konverze
        /// </summary>
        private static String defaultConversionSetting
        {
            // Written to row 2 at install and again in the 0.9.2 to 0.9.3 step. Changing it later
            // does not reach databases already past that step.
            get {
                return @"<ConversionInfo xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema""><Dolozka><Zkratka>ApiKzmuTst</Zkratka><Nazev_subjektu>API KzMU test</Nazev_subjektu><Typ_konverze>z moci úřední</Typ_konverze><Konverze>EL</Konverze><guid>123456789</guid><Overeni_el>&lt;b&gt;[:guid:]&lt;/b&gt; &lt;p&gt;&lt;font face=""Times New Roman"" size=""4""&gt; &lt;b&gt;Ověřovací doložka konverze do dokumentu obsaženého v datové zprávě&lt;/b&gt; &lt;/font&gt; &lt;/p&gt; &lt;p style=""text-align:Justify;""&gt; &lt;font face=""Times New Roman"" size=""4""&gt; Ověřuji pod pořadovým číslem &lt;b&gt;[:poradove_cislo:]&lt;/b&gt;, že tento dokument, který vznikl převedením vstupu z elektroncké podoby do podoby listinné, skládající se z &lt;b&gt;[:pocet_listu:]&lt;/b&gt; listů, se doslovně shoduje s obsahem. &lt;/font&gt; &lt;/p&gt;&lt;p&gt;&lt;font face=""Times New Roman"" size=""4""&gt;[:informace_o_podpisu:]&lt;/font&gt;&lt;/p&gt;&lt;p&gt;&lt;font face=""Times New Roman"" size=""4""&gt; Ověřující osoba: &lt;b&gt;[:jmeno_osoby:] [:prijmeni_osoby:]&lt;/b&gt; &lt;/font&gt; &lt;br&gt; &lt;font face=""Times New Roman"" size=""4""&gt; Vystavil: &lt;b&gt;[:misto:]&lt;/b&gt;&lt;/font&gt; &lt;/br&gt;&lt;/p&gt; &lt;p&gt; &lt;font face=""Times New Roman"" size=""4""&gt; &lt;b&gt;[:urad_nazev:]&lt;/b&gt; dne &lt;b&gt;[:datum_vyhotoveni_overovaci_dolozky:]&lt;/b&gt; &lt;/font&gt; &lt;/p&gt; </Overeni_el><Overeni_le>&lt;b&gt;[:guid:]&lt;/b&gt; &lt;p&gt;&lt;font face=""Times New Roman"" size=""4""&gt; &lt;b&gt;Ověřovací doložka konverze do dokumentu obsaženého v datové zprávě&lt;/b&gt; &lt;/font&gt; &lt;/p&gt; &lt;p style=""text-align:Justify;""&gt; &lt;font face=""Times New Roman"" size=""4""&gt; Ověřuji pod pořadovým číslem &lt;b&gt; [:poradove_cislo:] &lt;/b&gt;, že tento dokument, který vznikl převedením vstupu v listinné podobě do podoby elektronické, skládající se z &lt;b&gt;[:pocet_listu:]&lt;/b&gt; listů, se doslovně shoduje s obsahem. &lt;/font&gt; &lt;/p&gt; &lt;p&gt; &lt;font face=""Times New Roman"" size=""4""&gt; Zjišťovací prvek: &lt;b&gt;[:ochranne_prvky:]&lt;/b&gt;&lt;/font&gt; &lt;/p&gt;&lt;p&gt; &lt;font face=""Times New Roman"" size=""4""&gt; Ověřující osoba: &lt;b&gt;[:jmeno_osoby:] [:prijmeni_osoby:]&lt;/b&gt; &lt;/font&gt; &lt;br&gt; &lt;font face=""Times New Roman"" size=""4""&gt; Vystavil: &lt;b&gt;[:misto:]&lt;/b&gt;&lt;/font&gt; &lt;/br&gt;&lt;/p&gt; &lt;p&gt; &lt;font face=""Times New Roman"" size=""4""&gt; &lt;b&gt;[:urad_nazev:]&lt;/b&gt; dne &lt;b&gt;[:datum_vyhotoveni_overovaci_dolozky:]&lt;/b&gt; &lt;/font&gt; &lt;/p&gt; </Overeni_le><Overovaci_dolozka>Ověřovací doložka konverze do dokumentu obsaženého v datové zprávě</Overovaci_dolozka><Jmeno_osoby>Jan</Jmeno_osoby><Prijmeni_osoby>Novák</Prijmeni_osoby><Misto>v API KzMU testu</Misto><Datum_vyhotoveni_overovaci_dolozky>2011-01-26T10:09:28</Datum_vyhotoveni_overovaci_dolozky></Dolozka><Evidence><Zkratka>ApiKzmuTst</Zkratka><Nazev_subjektu>API KzMU test</Nazev_subjektu><Typ_konverze>z moci úřední</Typ_konverze><Konverze>EL</Konverze><Datum_provedeni_konverze>2011-01-31T00:00:00+01:00</Datum_provedeni_konverze><Datum_sepsani xsi:nil=""true"" /><Spravni_poplatek>0</Spravni_poplatek><Osvobozeno>ANO</Osvobozeno><Duvod /><Cislo_dokladu /><Oznaceni_vstupu>---</Oznaceni_vstupu></Evidence></ConversionInfo>";
            }
        }

        /// <summary>
        /// XML obsahujici vychozi nastaveni konverze - globalni nastaveni
        /// </summary>
        private static String defaultGlobalConversionSetting
        {
            // Written to row 3 in the 0.8.0 to 0.9.0 step and again in the 0.9.4 to 0.9.5 step.
            get
            {
                return @"<ConversionGlobalSettings xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:xsd=""http://www.w3.org/2001/XMLSchema""><serviceUrl>https://www.edu.czechpoint.cz/czechpoint/downloadTemplate.do</serviceUrl><checkUrl>https://www.test.czechpoint.cz/overovacidolozky/search.do</checkUrl></ConversionGlobalSettings>";
            }
        }

    }
}
