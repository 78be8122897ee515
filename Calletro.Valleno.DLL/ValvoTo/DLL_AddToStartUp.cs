/*
 * Adds or removes the running executable under the current user's Run registry key and reports
 * whether it is registered there. The value name is the executable's file name without its
 * extension, and the value data is its full path in quotes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Calletro.Valleno.DLL.ValvoTo
{
    public class AK_AddToStartUp
    {
        public static void AddToStartUp(bool addToStartUp)
        {
            if (!AK_Signature.IsSuccessSignature)
                return;
            
            try
            {
                //Get Application Name
                string applicationName = Path.GetFileNameWithoutExtension(Application.ExecutablePath);

                // Opened writable; if the key cannot be opened, rk is null and the resulting
                // exception is swallowed by the catch below, so the call does nothing.
                RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run", true);

                // Quoting keeps paths with spaces intact, and removal passes false so that
                // deleting a missing value does not throw.
                if (addToStartUp)
                    rk.SetValue(applicationName, "\"" + Application.ExecutablePath + "\"");
                else
                    rk.DeleteValue(applicationName, false);

                rk.Close();
            }
            catch (Exception exc)
            {
                return;                    
            }
        }

        /// <summary>
        /// Needs no signature, and a missing key or any failure yields false.
        /// </summary>
        public static bool IsProgramExistInStartUp()
        {
            try
            {                
                RegistryKey rk = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run");

                object obj = rk.GetValue(GetApplicationNameWithoutExtension());
                rk.Close();

                if (obj == null)
                    return false;

                // The comparison ignores case but requires the quoted form, so an entry written
                // without quotes or for another path counts as absent.
                if (String.Compare('"' + Application.ExecutablePath + '"', obj.ToString(), true) == 0)
                    return true;

                return false;
            }
            catch (Exception exc)
            {
                return false;
            }
        }

        private static string GetApplicationNameWithoutExtension()
        {
            return Path.GetFileNameWithoutExtension(Application.ExecutablePath);
        }

    }
}
