namespace AutorizovanaKonverzeGlobals.Properties {
    /// <summary>
    ///   Třída prostředku fortního typu.  Jedná se o třídu generovanou automaticky třídou StronglyTypedResourceBuilder
    ///   třídou třídou pomocí nástroje, například ResGen nebo Visual Studio.
    ///   Chcete-li přidat nebo odebrat člena, upravte soubor .ResX a poté jej spusťte pomocí parametru ResGen
    ///   s možností /str nebo přestavte svůj projekt VS.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Vrací v mezipaměti uloženou instanci ResourceManager používanou touto třídou.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("AutorizovanaKonverzeGlobals.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Přepíše vlastnost CurrentUICulture aktuálního vlákna pro všechna
        ///   vyhledávání prostředků provedená pomocí této třídy prostředků s přetížením.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static byte[] FreeSerif_ctg {
            get {
                object obj = ResourceManager.GetObject("FreeSerif_ctg", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] FreeSerif_ttf {
            get {
                object obj = ResourceManager.GetObject("FreeSerif_ttf", resourceCulture);
                return ((byte[])(obj));
            }
        }

        internal static byte[] FreeSerif_ufm {
            get {
                object obj = ResourceManager.GetObject("FreeSerif_ufm", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        internal static byte[] FreeSerif_w {
            get {
                object obj = ResourceManager.GetObject("FreeSerif_w", resourceCulture);
                return ((byte[])(obj));
            }
        }
    }
}
