/*
 * Holds process-wide settings for an agent, a dealer, a route, a web service and an app version as
 * static members of a nested class. Every caller in the assembly reads and writes the same copy
 * without passing objects around. Nothing shown here assigns the values, so until other code sets
 * them they keep the type defaults.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using meltenex.pep.stdlib.Logger;

namespace meltenex.pep.stdlib
{
    static class MapTargets
    {
        /// <summary>
        /// Every member is static, so the class is used through its type name and no instance holds
        /// state of its own.
        /// </summary>
        internal class IS1_Utils
        {
            public static int SfaAgentId;

            public static string SfaAgentPassword;

            public static bool SfaApplicationImpulse;

            public static string SfaDsDealer;

            public static string SfaDsDealerAddress;

            public static string SfaDsDealerTaxInfo;

            public static string SfaDsAgent;

            public static string SfaDsVehiclePlate;

            public static string SfaTableDeleteScripts
            {
                get; set;
            }
            static bool SfaTableDeleteScriptsPrepared;
            static string _sfaTableDeleteScripts;

            public static string SfaWebServiceUrl
            {
                get; set;
            }

            public static string SfaDsHomeCurrency;

            /// <summary>
            /// Being nullable, this can stay null for "not assigned", which the plain int fields
            /// below cannot express because they start at zero.
            /// </summary>
            public static int? SfaReportingUnitId;

            /// <summary>
            /// Like the reporting unit, null here is kept apart from a route numbered zero.
            /// </summary>
            public static int? SfaRouteId;

            public static int SfaDealerId;

            public static int SfaDealerWarehouseId;

            public static string AppVersion
            {
                get; set;
            }

            public static bool SfaUnitPricesIncludeTax;

            public static string SfaAgentLastRegisterId;

            public static bool IsLocalizationChanged;

            public static string ReportString;
        }
    }
}
