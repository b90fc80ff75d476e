// Stands in for the phone's runtime permissions (Android's permission dialog and the grants it
// keeps) under MAUI Essentials' Permissions. Each MAUI permission class answers for itself, and on
// plain net10.0 it throws; Harmony puts these answers in front of BasePlatformPermission's
// CheckStatusAsync and RequestAsync. A fresh phone holds no grant, so a check answers Denied until
// the app has asked; the user answers a request with what the host or test set in
// Phone.Permissions (Denied when unset), and each request is recorded in Phone.PermissionRequests.
using System.Collections.Concurrent;
using HarmonyLib;
using Microsoft.Maui.ApplicationModel;

namespace Device
{
    static class PhonePermissions
    {
        public static void Install()
        {
            var harmony = new Harmony("Device.PhonePermissions");
            harmony.Patch(AccessTools.Method(typeof(Permissions.BasePlatformPermission), "CheckStatusAsync"),
                prefix: new HarmonyMethod(typeof(PhonePermissions), nameof(Check)));
            harmony.Patch(AccessTools.Method(typeof(Permissions.BasePlatformPermission), "RequestAsync"),
                prefix: new HarmonyMethod(typeof(PhonePermissions), nameof(Request)));
        }

        static bool Check(Permissions.BasePermission __instance, ref Task<PermissionStatus> __result)
        {
            var phone = Phone.Current;
            var type = __instance.GetType();
            __result = Task.FromResult(phone.PermissionRequests.Contains(type) ? Answer(phone, type) : PermissionStatus.Denied);
            return false;
        }

        static bool Request(Permissions.BasePermission __instance, ref Task<PermissionStatus> __result)
        {
            var phone = Phone.Current;
            var type = __instance.GetType();
            phone.RecordPermissionRequest(type);
            __result = Task.FromResult(Answer(phone, type));
            return false;
        }

        static PermissionStatus Answer(Phone phone, Type type) =>
            phone.Permissions.TryGetValue(type, out var status) ? status : PermissionStatus.Denied;
    }
}
