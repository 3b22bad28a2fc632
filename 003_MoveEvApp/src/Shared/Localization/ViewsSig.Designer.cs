namespace Move.EvApp.Shared.Localization {
    /// <summary>
    ///   Une classe de ressource fortement typée destinée, entre autres, à la consultation des chaînes localisées.
    /// </summary>
    // Cette classe a été générée automatiquement par la classe StronglyTypedResourceBuilder
    // à l'aide d'un outil, telle que ResGen ou Visual Studio.
    // Pour ajouter ou supprimer un membre, modifiez votre fichier .ResX, puis réexécutez ResGen
    // avec l'option /str ou régénérez votre projet VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Build.Tasks.StronglyTypedResourceBuilder", "15.1.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ViewsSig {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ViewsSig() {
        }
        
        /// <summary>
        ///   Retourne l'instance ResourceManager mise en cache utilisée par cette classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Move.EvApp.Shared.Localization.ViewsSig", typeof(ViewsSig).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Remplace la propriété CurrentUICulture du thread actuel pour toutes
        ///   les recherches de ressources à l'aide de cette classe de ressource fortement typée.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Camera not controlable. Please, allow Network usage..
        /// </summary>
        public static string ActivationInfo_CameraNotGranted {
            get {
                return ResourceManager.GetString("ActivationInfo_CameraNotGranted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Active for {0}.
        /// </summary>
        public static string ActiveForApp {
            get {
                return ResourceManager.GetString("ActiveForApp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Move.
        /// </summary>
        public static string Application_Name {
            get {
                return ResourceManager.GetString("Application_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Active photo taking on location forbidden..
        /// </summary>
        public static string Camera_Messages_Request {
            get {
                return ResourceManager.GetString("Camera_Messages_Request", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Become Move client.
        /// </summary>
        public static string Driver_BecomeClient {
            get {
                return ResourceManager.GetString("Driver_BecomeClient", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Collect data to improve services for electric vehicles drivers. They are anonymous (not linked to your account).
        /// </summary>
        public static string EditInformations_HelpUsersInformation {
            get {
                return ResourceManager.GetString("EditInformations_HelpUsersInformation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à An error has occurred. This feature has been disabled. Check your GPS settings..
        /// </summary>
        public static string Location_Messages_Error {
            get {
                return ResourceManager.GetString("Location_Messages_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Active localization forbidden..
        /// </summary>
        public static string Location_Messages_Request {
            get {
                return ResourceManager.GetString("Location_Messages_Request", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Are you sure to log out?.
        /// </summary>
        public static string LogoutMessage_LoggedOut {
            get {
                return ResourceManager.GetString("LogoutMessage_LoggedOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MOVE.
        /// </summary>
        public static string PriroRix_Name {
            get {
                return ResourceManager.GetString("PriroRix_Name", resourceCulture);
            }
        }
        
        public static string Move_Company_Name {
            get {
                return ResourceManager.GetString("Move_Company_Name", resourceCulture);
            }
        }
        
        public static string Move_Email {
            get {
                return ResourceManager.GetString("Move_Email", resourceCulture);
            }
        }
        
        public static string Move_Phone_Number {
            get {
                return ResourceManager.GetString("Move_Phone_Number", resourceCulture);
            }
        }
        
        public static string Move_Website {
            get {
                return ResourceManager.GetString("Move_Website", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à My subscription packs.
        /// </summary>
        public static string MySubscriptionsPacks {
            get {
                return ResourceManager.GetString("MySubscriptionsPacks", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à MOVE Badge.
        /// </summary>
        public static string Rfid_Move {
            get {
                return ResourceManager.GetString("Rfid_Move", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Move badge reading allows you to locate your user card regardless of your connection.
        ///Be careful to download the list of your badges before useand check that your badge is present on the list..
        /// </summary>
        public static string Scan_InterchargeHelpText_Description {
            get {
                return ResourceManager.GetString("Scan_InterchargeHelpText_Description", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Scan Qr code to start.
        /// </summary>
        public static string Scan_Qr {
            get {
                return ResourceManager.GetString("Scan_Qr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Scan.
        /// </summary>
        public static string Scan_Scan {
            get {
                return ResourceManager.GetString("Scan_Scan", resourceCulture);
            }
        }
    }
}
