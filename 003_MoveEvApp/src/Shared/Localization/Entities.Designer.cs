namespace Move.EvApp.Shared.Localization {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus oder erstellen Sie Ihr VS-Projekt neu.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Entities {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Entities() {
        }
        
        /// <summary>
        ///   Gibt die zwischengespeicherte ResourceManager-Instanz zurück, die von dieser Klasse verwendet wird.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Move.EvApp.Shared.Localization.Entities", typeof(Entities).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Überschreibt die CurrentUICulture-Eigenschaft des aktuellen Threads für alle
        ///   Ressourcenzuordnungen, die diese stark typisierte Ressourcenklasse verwenden.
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
        
        public static string Common_Name {
            get {
                return ResourceManager.GetString("Common_Name", resourceCulture);
            }
        }
        
        public static string Common_Order {
            get {
                return ResourceManager.GetString("Common_Order", resourceCulture);
            }
        }
        
        public static string CustomConfigItem_Key_Title {
            get {
                return ResourceManager.GetString("CustomConfigItem_Key_Title", resourceCulture);
            }
        }
        
        public static string CustomConfigItem_Title {
            get {
                return ResourceManager.GetString("CustomConfigItem_Title", resourceCulture);
            }
        }
        
        public static string CustomConfigItem_Value_Title {
            get {
                return ResourceManager.GetString("CustomConfigItem_Value_Title", resourceCulture);
            }
        }
        
        public static string CustomConfig_Title {
            get {
                return ResourceManager.GetString("CustomConfig_Title", resourceCulture);
            }
        }
        
        public static string Common_StationPriceComputation_Title {
            get {
                return ResourceManager.GetString("Common_StationPriceComputation_Title", resourceCulture);
            }
        }
        
        public static string StationFilter_StationRule_Title {
            get {
                return ResourceManager.GetString("StationFilter_StationRule_Title", resourceCulture);
            }
        }
        
        public static string StationFilter_Title {
            get {
                return ResourceManager.GetString("StationFilter_Title", resourceCulture);
            }
        }
        
        public static string StationFilter_Value_Title {
            get {
                return ResourceManager.GetString("StationFilter_Value_Title", resourceCulture);
            }
        }
        
        public static string StationOperator_Title {
            get {
                return ResourceManager.GetString("StationOperator_Title", resourceCulture);
            }
        }
        
        public static string StationOperator_SearchName_Title {
            get {
                return ResourceManager.GetString("StationOperator_SearchName_Title", resourceCulture);
            }
        }
        
        public static string StationPriceFormula_KWh_Title {
            get {
                return ResourceManager.GetString("StationPriceFormula_KWh_Title", resourceCulture);
            }
        }
        
        public static string StationPriceFormula_MinutePrice_Title {
            get {
                return ResourceManager.GetString("StationPriceFormula_MinutePrice_Title", resourceCulture);
            }
        }
        
        public static string StationPriceFormula_TransactionPrice_Title {
            get {
                return ResourceManager.GetString("StationPriceFormula_TransactionPrice_Title", resourceCulture);
            }
        }
        
        public static string StationRule_StationFilters_Title {
            get {
                return ResourceManager.GetString("StationRule_StationFilters_Title", resourceCulture);
            }
        }
        
        public static string StationOperator_Prices_Title {
            get {
                return ResourceManager.GetString("StationOperator_Prices_Title", resourceCulture);
            }
        }
        
        public static string StationRule_Title {
            get {
                return ResourceManager.GetString("StationRule_Title", resourceCulture);
            }
        }
        
        public static string User_NewPassword_Title {
            get {
                return ResourceManager.GetString("User_NewPassword_Title", resourceCulture);
            }
        }
        
        public static string User_NextPasswordChange_Title {
            get {
                return ResourceManager.GetString("User_NextPasswordChange_Title", resourceCulture);
            }
        }
        
        public static string User_OldPassword_Title {
            get {
                return ResourceManager.GetString("User_OldPassword_Title", resourceCulture);
            }
        }
        
        public static string User_PasswordConfirmation_Title {
            get {
                return ResourceManager.GetString("User_PasswordConfirmation_Title", resourceCulture);
            }
        }
        
        public static string User_PasswordValidityPeriodInDays_Title {
            get {
                return ResourceManager.GetString("User_PasswordValidityPeriodInDays_Title", resourceCulture);
            }
        }
        
        public static string User_Password_Title {
            get {
                return ResourceManager.GetString("User_Password_Title", resourceCulture);
            }
        }
        
        public static string User_Roles_Title {
            get {
                return ResourceManager.GetString("User_Roles_Title", resourceCulture);
            }
        }
        
        public static string User_Role_Title {
            get {
                return ResourceManager.GetString("User_Role_Title", resourceCulture);
            }
        }
        
        public static string User_Title {
            get {
                return ResourceManager.GetString("User_Title", resourceCulture);
            }
        }
        
        public static string User_UserId_Title {
            get {
                return ResourceManager.GetString("User_UserId_Title", resourceCulture);
            }
        }
        
        public static string User_UserName_Title {
            get {
                return ResourceManager.GetString("User_UserName_Title", resourceCulture);
            }
        }
        
        public static string Common_StationRules_Title {
            get {
                return ResourceManager.GetString("Common_StationRules_Title", resourceCulture);
            }
        }

        public static string Station_ChargingFacilities_Title {
            get {
                return ResourceManager.GetString("Station_ChargingFacilities_Title", resourceCulture);
            }
        }
        
        public static string Station_Plugs_Title {
            get {
                return ResourceManager.GetString("Station_Plugs_Title", resourceCulture);
            }
        }
        
        public static string Station_PaymentTypes_Title {
            get {
                return ResourceManager.GetString("Station_PaymentTypes_Title", resourceCulture);
            }
        }

        public static string Station_Accessibilities_Title {
            get {
                return ResourceManager.GetString("Station_Accessibilities_Title", resourceCulture);
            }
        }

        public static string Station_Availabilities_Title {
            get {
                return ResourceManager.GetString("Station_Availabilities_Title", resourceCulture);
            }
        }
        
        public static string Station_ChargingSpeeds_Title {
            get {
                return ResourceManager.GetString("Station_ChargingSpeeds_Title", resourceCulture);
            }
        }
        
        public static string Station_HasParking_Title {
            get {
                return ResourceManager.GetString("Station_HasParking_Title", resourceCulture);
            }
        }
        
        public static string GeoLocation_Title {
            get {
                return ResourceManager.GetString("GeoLocation_Title", resourceCulture);
            }
        }
        
        public static string GeoLocation_Latitude_Title {
            get {
                return ResourceManager.GetString("GeoLocation_Latitude_Title", resourceCulture);
            }
        }
        
        public static string GeoLocation_Longitude_Title {
            get {
                return ResourceManager.GetString("GeoLocation_Longitude_Title", resourceCulture);
            }
        }
        
        public static string GeoLocation_Radius_Title {
            get {
                return ResourceManager.GetString("GeoLocation_Radius_Title", resourceCulture);
            }
        }
        
        public static string Hub_Stations_Title {
            get {
                return ResourceManager.GetString("Hub_Stations_Title", resourceCulture);
            }
        }
        
        public static string Common_Description {
            get {
                return ResourceManager.GetString("Common_Description", resourceCulture);
            }
        }
        
        public static string Common_Price {
            get {
                return ResourceManager.GetString("Common_Price", resourceCulture);
            }
        }
        
        public static string Station_IsMove_Title {
            get {
                return ResourceManager.GetString("Station_IsMove_Title", resourceCulture);
            }
        }
        
        public static string Common_Address_Title {
            get {
                return ResourceManager.GetString("Common_Address_Title", resourceCulture);
            }
        }
        
        public static string HubsFilter_Latitude_Title {
            get {
                return ResourceManager.GetString("HubsFilter_Latitude_Title", resourceCulture);
            }
        }
        
        public static string HubsFilter_Longitude_Title {
            get {
                return ResourceManager.GetString("HubsFilter_Longitude_Title", resourceCulture);
            }
        }
        
        public static string HubsFilter_Rayon_Title {
            get {
                return ResourceManager.GetString("HubsFilter_Rayon_Title", resourceCulture);
            }
        }
        
        public static string Preview_OperatorName_Title {
            get {
                return ResourceManager.GetString("Preview_OperatorName_Title", resourceCulture);
            }
        }
        
        public static string Preview_StationName_Title {
            get {
                return ResourceManager.GetString("Preview_StationName_Title", resourceCulture);
            }
        }
        
        public static string Preview_IsExcluded_Title {
            get {
                return ResourceManager.GetString("Preview_IsExcluded_Title", resourceCulture);
            }
        }
        
        public static string Preview_IsPriceExplicit_Title {
            get {
                return ResourceManager.GetString("Preview_IsPriceExplicit_Title", resourceCulture);
            }
        }
        
        public static string Preview_ExcludingRules_Title {
            get {
                return ResourceManager.GetString("Preview_ExcludingRules_Title", resourceCulture);
            }
        }
        
        public static string Preview_ExcludedBy_Title {
            get {
                return ResourceManager.GetString("Preview_ExcludedBy_Title", resourceCulture);
            }
        }
        
        public static string Preview_Exclusions_Title {
            get {
                return ResourceManager.GetString("Preview_Exclusions_Title", resourceCulture);
            }
        }
        
        public static string Preview_UnspecifiedPrice_Title {
            get {
                return ResourceManager.GetString("Preview_UnspecifiedPrice_Title", resourceCulture);
            }
        }
        
        public static string Station_OpeningHours_Title {
            get {
                return ResourceManager.GetString("Station_OpeningHours_Title", resourceCulture);
            }
        }
    }
}
