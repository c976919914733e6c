/*
 * Runs a callback only after a runtime permission is confirmed granted, asking the user when it is
 * not.
 */
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using System;
using System.Threading.Tasks;

namespace Pribedor.Helpers
{
    public class Permissions
    {
        public static async Task GetPermissions(Func<Task> callBack, Permission permission)
        {
            try
            {
                var status = await CrossPermissions.Current.CheckPermissionStatusAsync(permission);
                if (status != PermissionStatus.Granted)
                {
                    // Prompts only when the current status is not Granted; if the result lacks the
                    // key, the earlier status stands.
                    var results = await CrossPermissions.Current.RequestPermissionsAsync(new [] { permission });
                    //Best practice to always check that the key exists
                    if (results.ContainsKey(permission))
                        status = results[permission];
                }

                // An Unknown status neither runs the callback nor throws, so the call returns
                // quietly; denied or any other status raises an exception.
                if (status == PermissionStatus.Granted)
                {
                    await callBack();
                }
                else if (status != PermissionStatus.Unknown)
                {
                    throw new Exception("Could not obtain permissions");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
