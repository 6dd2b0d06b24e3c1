/*
 * Finds out which host application loaded the library and builds a short identity string from that
 * host's own state through reflection. On first access of HID, the constructor scans loaded
 * assembly names, and the first marker matched in assembly order sets _hostApp and picks an init
 * routine. InitIsalesOne binds Fasterflect getters to static members of a utility type.
 * InitIsalesTwo reads a UserInfo member and wraps it in a FastMember ObjectAccessor. GetIdentity
 * then formats whichever accessors the detected host bound; an undetected host gives fixed text.
 */
using meltenex.pep.stdlib.Logger;
using Fasterflect;
using FastMember;
using System;
using System.Reflection;

namespace meltenex.pep.stdlib
{
    internal sealed class HostIdentity
    {
        /// <summary>
        /// UNKNOWN is the default value and stays set when no assembly name matches.
        /// </summary>
        internal enum HostApp
        {
            UNKNOWN,
            ISALES01,
            ISALES02,
            STDLIB_TESTAPP
        }

        private static readonly Lazy<HostIdentity> _instance = new Lazy<HostIdentity>(() => new HostIdentity());
        /// <summary>
        /// Incremented once per construction; HID constructs only one instance.
        /// </summary>
        static int instanceCounter = 0;

        internal static HostIdentity HID => _instance.Value;
        private HostApp _hostApp;

        #region iSalesOne Field/PropertyGetter
        /// <summary>
        /// Bound by InitIsalesOne. They stay null when the host type or an earlier member lookup
        /// fails.
        /// </summary>
        MemberGetter sfaAgentId;
        MemberGetter appVersion;
        MemberGetter sfaDsAgent;
        MemberGetter sfaDsDealer;
        MemberGetter sfaDsDealerAddress;
        MemberGetter sfaDsVehiclePlate;
        MemberGetter sfaRouteId;
        MemberGetter sfaDealerId;
        MemberGetter sfaDealerWarehouseId;
        MemberGetter sfaWebServiceUrl;
        #endregion

        #region iSalesTwo Field/PropertyGetter
        private object _userInfoInstance;
        #endregion

        #region iSalesOne/Two Member Getter
        internal MemberGetter IdAgent;
        internal MemberGetter DsAgent;
        internal MemberGetter IdDealer;
        internal MemberGetter IdUser;
        internal MemberGetter IdRoute;

        /// <summary>
        /// Invoke(null) reads a static member, so no target is needed. Each read casts the result,
        /// and an unbound getter throws NullReferenceException.
        /// </summary>
        internal int SfaAgentId => (int)sfaAgentId.Invoke(null);
        internal string AppVersion => (string)appVersion.Invoke(null);
        internal string SfaDsAgent => (string)sfaDsAgent.Invoke(null);
        internal string SfaDsDealer => (string)sfaDsDealer.Invoke(null);
        internal string SfaDsDealerAddress => (string)sfaDsDealerAddress.Invoke(null);
        internal string SfaDsVehiclePlate => (string)sfaDsVehiclePlate.Invoke(null);
        internal int SfaRouteId => (int)sfaRouteId.Invoke(null);
        internal int SfaDealerId => (int)sfaDealerId.Invoke(null);
        internal int SfaDealerWarehouseId => (int)sfaDealerWarehouseId.Invoke(null);
        internal int SfaWebServiceUrl => (int)sfaWebServiceUrl.Invoke(null);

        object UserInstance;
        internal MemberGetter IdUserRole;
        internal MemberGetter IdCompany;
        internal MemberGetter DsUser;
        internal MemberGetter DsUserDescription;
        internal MemberGetter DsGpid;
        internal MemberGetter DsPassword;
        #endregion

        /// <summary>
        /// Wraps the host's UserInfo object so its members can be read by name; null until
        /// InitIsalesTwo finds a non-null instance.
        /// </summary>
        internal ObjectAccessor userInfoAccessor { get; private set; }

        internal HostIdentity()
        {
            // Checks are in priority order within each assembly, and break stops at the first
            // match. An exception inside an init call is logged and the scan moves on, with
            // _hostApp already set.
            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            foreach (Assembly assembly in assemblies)
            {
                try
                { 

                    if (assembly.FullName.Contains("stdlib.test.app"))
                    {
                        _hostApp = HostApp.STDLIB_TESTAPP;
                        InitIsalesOne();
                        break;
                    }

                    if (assembly.FullName.Contains("iSalesDroid"))
                    {
                        _hostApp = HostApp.ISALES01;
                        InitIsalesOne();
                        break;
                    }

                    if (assembly.FullName.Contains("ZenviRo"))
                    {
                        _hostApp = HostApp.ISALES02;
                        InitIsalesTwo();
                        break;
                    }

                }catch(Exception e)
                {
                    Log.Write(Severity.Handled, e, assembly);
                }
            }

            instanceCounter++;
        }

        private void InitIsalesTwo()
        {
            try
            {
                // Looks up the host's cache type, takes the first public member named UserInfo,
                // reads it without a target and wraps the value. A non-readable or null value
                // leaves userInfoAccessor null.
                Type objAppHost = GetType("ZenviRo.Droid.Library.AppCache");
                if (objAppHost is null)
                    return;

                MemberInfo[] memberInfo = objAppHost.GetMembers();
                foreach (MemberInfo info in memberInfo)
                {
                    if(info.Name == "UserInfo")
                    {
                        if (!info.IsReadable())
                            break;

                        _userInfoInstance = info.Get();

                        if (_userInfoInstance is null)
                            break;

                        userInfoAccessor = ObjectAccessor.Create(_userInfoInstance);
                        break;
                    }
                }
            }
            catch(Exception ex)
            {
                Log.Write(Severity.Handled, ex);
            }
        }

        private void InitIsalesOne()
        {
            Type objAppHost = GetType("iSalesDroid.Library.Utils");
            if(objAppHost is object)
            {
                try
                {
                    // StaticAnyVisibility reaches static members whether public or not.
                    Flags iSalesOneFlags = Flags.StaticAnyVisibility;
                    sfaAgentId = objAppHost.DelegateForGetFieldValue("SfaAgentId", iSalesOneFlags);
                    appVersion = objAppHost.DelegateForGetPropertyValue("AppVersion", iSalesOneFlags);
                    sfaDsAgent = objAppHost.DelegateForGetFieldValue("SfaDsAgent", iSalesOneFlags);
                    sfaDsDealer = objAppHost.DelegateForGetFieldValue("SfaDsDealer", iSalesOneFlags);
                    sfaDsDealerAddress = objAppHost.DelegateForGetFieldValue("SfaDsDealerAddress", iSalesOneFlags);
                    sfaDsVehiclePlate = objAppHost.DelegateForGetFieldValue("SfaDsVehiclePlate", iSalesOneFlags);
                    sfaRouteId = objAppHost.DelegateForGetFieldValue("SfaRouteId", iSalesOneFlags);
                    sfaDealerId = objAppHost.DelegateForGetFieldValue("SfaDealerId", iSalesOneFlags);
                    sfaDealerWarehouseId = objAppHost.DelegateForGetFieldValue("SfaDealerWarehouseId", iSalesOneFlags);
                    // If one lookup throws, the getters assigned before it stay bound and the
                    // later ones stay null.
                    sfaWebServiceUrl = objAppHost.DelegateForGetPropertyValue("SfaWebServiceUrl", iSalesOneFlags);
                }catch(Exception ex)
                {
                    Log.Write(Severity.Error, ex, objAppHost);
                }
            }
        }

        /// <summary>
        /// For ISALES02 a missing user info (InitIsalesTwo found none) reads as not initialized,
        /// and a failed DsGpid read returns null.
        /// </summary>
        internal string GetIdentity()
        {
            // For ISALES01 and the test host, agent 12, route 5, agent "A", dealer "D", plate "P"
            // and version "2.1" give "12-5/A-D-P/2.1". Any unbound getter throws instead.
            string defaultIdentity = null;

            switch (_hostApp)
            {
                case HostApp.ISALES01:
                    defaultIdentity = $@"{SfaAgentId}-{SfaRouteId}/{SfaDsAgent}-{SfaDsDealer}-{SfaDsVehiclePlate}/{AppVersion}";
                    break;
                case HostApp.ISALES02:
                    // The null-conditional returns null when no accessor was built, which leads to
                    // the not-initialized text.
                    if (!(userInfoAccessor?["User"] is null))
                    {
                        try
                        {
                            defaultIdentity = (string)userInfoAccessor["User"].GetPropertyValue("DsGpid");
                        }catch(Exception ex)
                        {
                            Log.Write(Severity.Handled, ex);
                        }
                    } else
                        defaultIdentity = "User not initialized.";

                    break;
                case HostApp.STDLIB_TESTAPP:
                    defaultIdentity = $@"{SfaAgentId}-{SfaRouteId}/{SfaDsAgent}-{SfaDsDealer}-{SfaDsVehiclePlate}/{AppVersion}";
                    break;
                default:
                    defaultIdentity = @"Unknown app";
                    break;
            }

            return defaultIdentity;
        }

        /// <summary>
        /// Searches in widening stages and returns the first hit: Type.GetType, then the entry
        /// assembly, then each loaded assembly by full name, then every type's simple name. Null
        /// means nothing matched.
        /// </summary>
        internal static Type GetType(string typeName)
        {
            Type objType = null;

            objType = Type.GetType(typeName);
            if (!(objType is null))
                return objType;

            if (!(Assembly.GetEntryAssembly() is null))
            {
                objType = Assembly.GetEntryAssembly().GetType(typeName);
                if (!(objType is null))
                    return objType;
            }

            Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
            int asmCount = assemblies.Length;

            for (int i = 0; i < asmCount; i++)
            {
                objType = assemblies[i].GetType(typeName);
                if (!(objType is null))
                    return objType;
            }

            for (int i = 0; i < asmCount; i++)
            {
                // GetTypes throws ReflectionTypeLoadException if an assembly's types cannot all
                // load; this method does not catch it.
                Type[] types = assemblies[i].GetTypes();
                int typesCount = types.Length;
                for (int j = 0; j < typesCount; j++)
                {
                    // Compares against the simple name only, so this stage can match just when
                    // typeName has no namespace part.
                    if (types[j].Name.Equals(typeName, StringComparison.Ordinal))
                        return types[j];
                }
            }

            return null;
        }
    }

}
