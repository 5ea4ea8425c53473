/*
 * Reads and writes Media Center, Explorer policy and infrared-remote settings straight from the
 * Windows registry through static properties, with no cached state, so each get or set opens its
 * key anew and sees changes made by other processes at once. Most per-user values sit under
 * HKEY_CURRENT_USER at paths built by UserSettings, while machine-wide values sit under
 * HKEY_LOCAL_MACHINE. Every getter opens its key read-only and returns a fixed fallback when the
 * key or value is absent. Every setter uses CreateSubKey, so it works even before the key exists.
 * Booleans are stored as DWORD 0 or 1, integers as DWORD, and string arrays as multi-strings.
 */
using System;
using Microsoft.Win32;

namespace LorlaFen
{
    /// <summary>
    /// All members are static and the class declares no fields, so an instance, if one is ever
    /// created, carries nothing of its own.
    /// </summary>
    public class MceSettings
    {

        /// <summary>
        /// Per-user flag in the DvdSettings key under HKEY_CURRENT_USER, addressed through
        /// UserSettings("DvdSettings").
        /// </summary>
        public static bool ShowCacheLocation
        {
            get
            {
                // OpenSubKey returns null rather than throwing when the key does not exist, and
                // the using block closes the handle even when Convert throws.
                using (var key = Registry.CurrentUser.OpenSubKey(UserSettings("DvdSettings")))
                {
                    // A missing key and a missing value are treated the same, so the getter cannot
                    // tell "never set" from "set to false".
                    if (key == null || key.GetValue("ShowCacheLocation") == null)
                        return false;
                    // Only a stored 1 reads as true: a DWORD 2 reads as false. A string value "1"
                    // also reads as true, because Convert.ToInt32 parses strings, while a
                    // non-numeric string makes it throw a FormatException.
                    return Convert.ToInt32(key.GetValue("ShowCacheLocation")) == 1;
                }
            }
            set
            {
                // CreateSubKey opens the key for writing, or creates it first, so the setter does
                // not depend on an earlier getter or installer step.
                using (var key = Registry.CurrentUser.CreateSubKey(UserSettings("DvdSettings")))
                {
                    // Setting false writes an explicit 0 rather than deleting the value, so after
                    // any set the value exists and the fallback branch in the getter is no longer
                    // taken.
                    if (value)
                        key.SetValue("ShowCacheLocation", 1);
                    else
                        key.SetValue("ShowCacheLocation", 0);
                }
            }
        }

        /// <summary>
        /// Integer held in the per-user VideoSettings key. The stored number is returned as is,
        /// with no range check, and an absent value yields 0, the same as a stored 0.
        /// </summary>
        public static int SkipAheadInterval
        {
            get
            {
                using (var key = Registry.CurrentUser.OpenSubKey(UserSettings("VideoSettings")))
                {
                    if (key == null || key.GetValue("SkipAheadInterval") == null)
                        return 0;
                    return Convert.ToInt32(key.GetValue("SkipAheadInterval"));
                }
            }
            set
            {
                using (var key = Registry.CurrentUser.CreateSubKey(UserSettings("VideoSettings")))
                {
                    // An Int32 passed to SetValue is stored as a REG_DWORD, and a negative number
                    // keeps its 32-bit pattern, so it reads back as the same negative int.
                    key.SetValue("SkipAheadInterval", value);
                }
            }
        }

        /// <summary>
        /// Shares the VideoSettings key with SkipAheadInterval, and follows the same storage and
        /// fallback rules.
        /// </summary>
        public static int InstantReplayInterval
        {
            get
            {
                using (var key = Registry.CurrentUser.OpenSubKey(UserSettings("VideoSettings")))
                {
                    if (key == null || key.GetValue("InstantReplayInterval") == null)
                        return 0;
                    return Convert.ToInt32(key.GetValue("InstantReplayInterval"));
                }
            }
            set
            {
                using (var key = Registry.CurrentUser.CreateSubKey(UserSettings("VideoSettings")))
                {
                    key.SetValue("InstantReplayInterval", value);
                }
            }
        }

        /// <summary>
        /// Machine-wide integer under the Media Center Service Video Tuners key. Unlike the other
        /// integer getters, it falls back to 300 rather than 0 when the key or value is absent.
        /// </summary>
        public static int BackingFileDuration
        {
            get
            {
                using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Service\Video\Tuners"))
                {
                    if (key == null || key.GetValue("BackingFileDuration") == null)
                        return 300;
                    return Convert.ToInt32(key.GetValue("BackingFileDuration"));
                }
            }
            set
            {
                // Writing under HKEY_LOCAL_MACHINE usually needs an elevated process. When access
                // is refused, CreateSubKey throws and the exception leaves the setter without
                // writing anything.
                using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Service\Video\Tuners"))
                {
                    key.SetValue("BackingFileDuration", value);
                }
            }
        }




        /// <summary>
        /// First of four machine-wide flags held in the MediaCenterPeripheral key. Each flag is
        /// read and written on its own, with the same 0/1 rules as ShowCacheLocation.
        /// </summary>
        public static bool DisableTransrater
        {
            get
            {
                using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\MediaCenterPeripheral"))
                {
                    if (key == null || key.GetValue("DisableTransrater") == null)
                        return false;
                    return Convert.ToInt32(key.GetValue("DisableTransrater")) == 1;
                }
            }
            set
            {
                using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\MediaCenterPeripheral"))
                {
                    if (value)
                        key.SetValue("DisableTransrater", 1);
                    else
                        key.SetValue("DisableTransrater", 0);
                }
            }
        }

        public static bool DisableTransraterDialogs
        {
            get
            {
                using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\MediaCenterPeripheral"))
                {
                    if (key == null || key.GetValue("DisableTransraterDialogs") == null)
                        return false;
                    return Convert.ToInt32(key.GetValue("DisableTransraterDialogs")) == 1;
                }
            }
            set
            {
                using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\MediaCenterPeripheral"))
                {
                    if (value)
                        key.SetValue("DisableTransraterDialogs", 1);
                    else
                        key.SetValue("DisableTransraterDialogs", 0);
                }
            }
        }


        /// <summary>
        /// Same MediaCenterPeripheral key and 0/1 storage as the two transrater flags above, so
        /// writing one of these flags leaves the others untouched.
        /// </summary>
        public static bool DisableMHN
        {
            get
            {
                using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\MediaCenterPeripheral"))
                {
                    if (key == null || key.GetValue("DisableMHN") == null)
                        return false;
                    return Convert.ToInt32(key.GetValue("DisableMHN")) == 1;
                }
            }
            set
            {
                using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\MediaCenterPeripheral"))
                {
                    if (value)
                        key.SetValue("DisableMHN", 1);
                    else
                        key.SetValue("DisableMHN", 0);
                }
            }
        }

        public static bool TVSkin
        {
            get
            {
                using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\MediaCenterPeripheral"))
                {
                    if (key == null || key.GetValue("TVSkin") == null)
                        return false;
                    return Convert.ToInt32(key.GetValue("TVSkin")) == 1;
                }
            }
            set
            {
                using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\MediaCenterPeripheral"))
                {
                    if (value)
                        key.SetValue("TVSkin", 1);
                    else
                        key.SetValue("TVSkin", 0);
                }
            }
        }

        #region Physical Display

        /// <summary>
        /// The margin getters below do not consult this flag. Each of them returns 0 by itself when
        /// its value is absent, so a caller that must tell saved zero margins from margins never
        /// saved has to read this flag.
        /// </summary>
        public static bool marginSaved
        {
            get
            {
                // This flag and the four margin values below share this CurrentUser key.
                using (var key = Registry.CurrentUser.OpenSubKey(UserSettings("MCE.PerUserSettings")))
                {
                    if (key == null || key.GetValue("marginSaved") == null)
                        return false;
                    return Convert.ToInt32(key.GetValue("marginSaved")) == 1;
                }
            }
            set
            {
                using (var key = Registry.CurrentUser.CreateSubKey(UserSettings("MCE.PerUserSettings")))
                {
                    if (value)
                        key.SetValue("marginSaved", 1);
                    else
                        key.SetValue("marginSaved", 0);
                }
            }
        }

        /// <summary>
        /// Integer in the per-user MCE.PerUserSettings key, with 0 as the fallback.
        /// </summary>
        public static int marginTop
        {
            get
            {
                using (var key = Registry.CurrentUser.OpenSubKey(UserSettings("MCE.PerUserSettings")))
                {
                    if (key == null || key.GetValue("marginTop") == null)
                        return 0;
                    return Convert.ToInt32(key.GetValue("marginTop"));
                }
            }
            set
            {
                using (var key = Registry.CurrentUser.CreateSubKey(UserSettings("MCE.PerUserSettings")))
                {
                    // No range check is made: negative or very large margins are written as given
                    // and read back unchanged.
                    key.SetValue("marginTop", value);
                }
            }
        }

        public static int marginBottom
        {
            get
            {
                using (var key = Registry.CurrentUser.OpenSubKey(UserSettings("MCE.PerUserSettings")))
                {
                    if (key == null || key.GetValue("marginBottom") == null)
                        return 0;
                    return Convert.ToInt32(key.GetValue("marginBottom"));
                }
            }
            set
            {
                using (var key = Registry.CurrentUser.CreateSubKey(UserSettings("MCE.PerUserSettings")))
                {
                    key.SetValue("marginBottom", value);
                }
            }
        }

        public static int marginLeft
        {
            get
            {
                using (var key = Registry.CurrentUser.OpenSubKey(UserSettings("MCE.PerUserSettings")))
                {
                    if (key == null || key.GetValue("marginLeft") == null)
                        return 0;
                    return Convert.ToInt32(key.GetValue("marginLeft"));
                }
            }
            set
            {
                using (var key = Registry.CurrentUser.CreateSubKey(UserSettings("MCE.PerUserSettings")))
                {
                    key.SetValue("marginLeft", value);
                }
            }
        }

        /// <summary>
        /// Last of the four margin values. Each margin is a separate registry value, so a caller
        /// writing all four makes four separate open-and-write round trips.
        /// </summary>
        public static int marginRight
        {
            get
            {
                using (var key = Registry.CurrentUser.OpenSubKey(UserSettings("MCE.PerUserSettings")))
                {
                    if (key == null || key.GetValue("marginRight") == null)
                        return 0;
                    return Convert.ToInt32(key.GetValue("marginRight"));
                }
            }
            set
            {
                using (var key = Registry.CurrentUser.CreateSubKey(UserSettings("MCE.PerUserSettings")))
                {
                    key.SetValue("marginRight", value);
                }
            }
        }

        #endregion

        #region SlideShow

        /// <summary>
        /// The registry value name is fCaption, without the Photos_ prefix the property carries. It
        /// lives in the per-user Photos key.
        /// </summary>
        public static bool Photos_fCaption
        {
            get
            {
                using (var key = Registry.CurrentUser.OpenSubKey(UserSettings("Photos")))
                {
                    if (key == null || key.GetValue("fCaption") == null)
                        return false;
                    return Convert.ToInt32(key.GetValue("fCaption")) == 1;
                }
            }
            set
            {
                using (var key = Registry.CurrentUser.CreateSubKey(UserSettings("Photos")))
                {
                    if (value)
                        key.SetValue("fCaption", 1);
                    else
                        key.SetValue("fCaption", 0);
                }
            }
        }

        /// <summary>
        /// Colour held as one 32-bit ARGB integer in the per-user Photos key. It falls back to
        /// Color.Black when the key or value is absent.
        /// </summary>
        public static System.Drawing.Color Photos_Background
        {
            get
            {
                using (var key = Registry.CurrentUser.OpenSubKey(UserSettings("Photos")))
                {
                    if (key == null || key.GetValue("Background") == null)
                        return System.Drawing.Color.Black;
                    // FromArgb with a single int unpacks alpha from the high byte. For example,
                    // Color.Black.ToArgb() gives -16777216 (0xFF000000), which comes back as
                    // opaque black. The result is not a named colour, so comparing it to
                    // Color.Black with == gives false: compare ToArgb values instead.
                    return System.Drawing.Color.FromArgb(Convert.ToInt32(key.GetValue("Background")));
                }
            }
            set
            {
                using (var key = Registry.CurrentUser.CreateSubKey(UserSettings("Photos")))
                {
                    // ToArgb packs alpha, red, green and blue into one int, so transparency is
                    // kept through the round trip.
                    key.SetValue("Background", value.ToArgb());
                }
            }
        }

        #endregion

        /// <summary>
        /// Unlike the Media Center values, this flag sits under the Explorer policies path of
        /// HKEY_CURRENT_USER and is not built with UserSettings. Setting false writes 0 rather than
        /// removing the policy value.
        /// </summary>
        public static bool NoDesktop
        {
            get
            {
                using (var key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\Explorer"))
                {
                    if (key == null || key.GetValue("NoDesktop") == null)
                        return false;
                    return Convert.ToInt32(key.GetValue("NoDesktop")) == 1;
                }
            }
            set
            {
                using (var key = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Policies\Explorer"))
                {
                    if (value)
                        key.SetValue("NoDesktop", 1);
                    else
                        key.SetValue("NoDesktop", 0);
                }
            }
        }

        /// <summary>
        /// The registry value is named EnableDebounce and sits under the HidIr Remotes subkey named
        /// by the literal in the path, in HKEY_LOCAL_MACHINE. It follows the usual 0/1 rules.
        /// </summary>
        public static bool Debounce
        {
            get
            {
                using (var key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\HidIr\Remotes\745a17a0-74d3-11d0-b6fe-00a0c90f57da"))
                {
                    if (key == null || key.GetValue("EnableDebounce") == null)
                        return false;
                    return Convert.ToInt32(key.GetValue("EnableDebounce")) == 1;
                }
            }
            set
            {
                using (var key = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\HidIr\Remotes\745a17a0-74d3-11d0-b6fe-00a0c90f57da"))
                {
                    if (value)
                        key.SetValue("EnableDebounce", 1);
                    else
                        key.SetValue("EnableDebounce", 0);
                }
            }
        }

        /// <summary>
        /// Integer in the same HidIr Remotes key as Debounce, with 0 as the fallback.
        /// </summary>
        public static int CodeSetNum0
        {
            get
            {
                using (var key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\HidIr\Remotes\745a17a0-74d3-11d0-b6fe-00a0c90f57da"))
                {
                    if (key == null || key.GetValue("CodeSetNum0") == null)
                        return 0;
                    return Convert.ToInt32(key.GetValue("CodeSetNum0"));
                }
            }
            set
            {
                using (var key = Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\HidIr\Remotes\745a17a0-74d3-11d0-b6fe-00a0c90f57da"))
                {
                    // The new value is written before anything is removed, so CodeSetNum0 holds
                    // the new number even if a later delete fails.
                    key.SetValue("CodeSetNum0", value);

                    // We need only one code set
                    if (value != 0)
                    {
                        // With false as the second argument, DeleteValue does not throw when the
                        // value is already absent. Setting 0 skips all three deletes, so any
                        // CodeSetNum1 to CodeSetNum3 already there stay in place.
                        key.DeleteValue("CodeSetNum1", false);
                        key.DeleteValue("CodeSetNum2", false);
                        key.DeleteValue("CodeSetNum3", false);
                    }
                }
            }
        }


        /// <summary>
        /// This and the properties down to fShowAddToQueueSuccessPrompt all share the machine-wide
        /// VideoConstants key. Each integer falls back to 0 and is stored without a range check.
        /// </summary>
        public static int RecorderStartWarningTimeout
        {
            get
            {
                using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Settings\VideoConstants"))
                {
                    if (key == null || key.GetValue("RecorderStartWarningTimeout") == null)
                        return 0;
                    return Convert.ToInt32(key.GetValue("RecorderStartWarningTimeout"));
                }
            }
            set
            {
                using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Settings\VideoConstants"))
                {
                    key.SetValue("RecorderStartWarningTimeout", value);
                }
            }
        }

        /// <summary>
        /// Same VideoConstants key and fallback of 0; writing it needs the same HKEY_LOCAL_MACHINE
        /// write access as the other machine-wide setters.
        /// </summary>
        public static int InfoBarTimeout
        {
            get
            {
                using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Settings\VideoConstants"))
                {
                    if (key == null || key.GetValue("InfoBarTimeout") == null)
                        return 0;
                    return Convert.ToInt32(key.GetValue("InfoBarTimeout"));
                }
            }
            set
            {
                using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Settings\VideoConstants"))
                {
                    key.SetValue("InfoBarTimeout", value);
                }
            }
        }

        public static int SeekBarTimeout
        {
            get
            {
                using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Settings\VideoConstants"))
                {
                    if (key == null || key.GetValue("SeekBarTimeout") == null)
                        return 0;
                    return Convert.ToInt32(key.GetValue("SeekBarTimeout"));
                }
            }
            set
            {
                using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Settings\VideoConstants"))
                {
                    key.SetValue("SeekBarTimeout", value);
                }
            }
        }

        /// <summary>
        /// Separate registry value from SeekBarTimeout, though both sit in the same key; setting
        /// one does not change the other.
        /// </summary>
        public static int SeekBarBriefTimeout
        {
            get
            {
                using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Settings\VideoConstants"))
                {
                    if (key == null || key.GetValue("SeekBarBriefTimeout") == null)
                        return 0;
                    return Convert.ToInt32(key.GetValue("SeekBarBriefTimeout"));
                }
            }
            set
            {
                using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Settings\VideoConstants"))
                {
                    key.SetValue("SeekBarBriefTimeout", value);
                }
            }
        }

        public static int SeekBarSloMoTimeout
        {
            get
            {
                using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Settings\VideoConstants"))
                {
                    if (key == null || key.GetValue("SeekBarSloMoTimeout") == null)
                        return 0;
                    return Convert.ToInt32(key.GetValue("SeekBarSloMoTimeout"));
                }
            }
            set
            {
                using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Settings\VideoConstants"))
                {
                    key.SetValue("SeekBarSloMoTimeout", value);
                }
            }
        }

        /// <summary>
        /// Same pattern again: it reads 0 when absent and writes a raw DWORD.
        /// </summary>
        public static int DVDNotificationTimeout
        {
            get
            {
                using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Settings\VideoConstants"))
                {
                    if (key == null || key.GetValue("DVDNotificationTimeout") == null)
                        return 0;
                    return Convert.ToInt32(key.GetValue("DVDNotificationTimeout"));
                }
            }
            set
            {
                using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Settings\VideoConstants"))
                {
                    key.SetValue("DVDNotificationTimeout", value);
                }
            }
        }

        /// <summary>
        /// The only boolean in the VideoConstants key. As with the other flags, only a stored 1
        /// reads as true.
        /// </summary>
        public static bool fShowAddToQueueSuccessPrompt
        {
            get
            {
                using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Settings\VideoConstants"))
                {
                    if (key == null || key.GetValue("fShowAddToQueueSuccessPrompt") == null)
                        return false;
                    return Convert.ToInt32(key.GetValue("fShowAddToQueueSuccessPrompt")) == 1;
                }
            }
            set
            {
                using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Settings\VideoConstants"))
                {
                    if (value)
                        key.SetValue("fShowAddToQueueSuccessPrompt", 1);
                    else
                        key.SetValue("fShowAddToQueueSuccessPrompt", 0);
                }
            }
        }

        /// <summary>
        /// Gets or sets a List of Watched Folders
        /// </summary>
        public static string[] WatchedFolders
        {
            // Reads the Recording key under HKEY_LOCAL_MACHINE, which RecordPath reads as well.
            get
            {
                using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Service\Recording"))
                {
                    if (key == null || key.GetValue("WatchedFolders") == null)
                    {
                        // When no list is stored, RecordPath is read through a second, separate
                        // key open. For example, with no WatchedFolders value and a RecordPath of
                        // "R", the result is { "R" }. With neither value, it is an empty array,
                        // never null.
                        if (RecordPath != null)
                            return new string[] { RecordPath };
                        else
                            return new string[0];
                    }

                    // A multi-string value comes back from GetValue as string[]. The cast relies
                    // on the stored value being of that kind; any other registry type makes it
                    // throw.
                    return (string[])key.GetValue("WatchedFolders");
                }
            }
            set
            {
                using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Service\Recording"))
                {
                    // A string[] is stored as a multi-string. An empty array is stored too, and
                    // afterwards the getter returns that empty array instead of falling back to
                    // RecordPath. Passing null makes SetValue throw.
                    key.SetValue("WatchedFolders", value);
                }
            }
        }
        /// <summary>
        /// Gets directory of recorded TV.
        /// </summary>
        public static string RecordPath
        {
            // Read-only: the class gives no way to write RecordPath. It returns null when the key
            // or value is absent, and WatchedFolders checks for that null.
            get
            {
                using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Service\Recording"))
                {
                    if (key == null || key.GetValue("RecordPath") == null)
                        return null;
                    return Convert.ToString(key.GetValue("RecordPath"));
                }
            }
        }

        /// <summary>
        /// The literal path names the same key as UserSettings("DvdSettings") under
        /// HKEY_CURRENT_USER, since registry key names are case-insensitive, so this value sits
        /// beside ShowCacheLocation.
        /// </summary>
        public static string ShowGallery
        {
            get
            {
                using (var key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Media Center\Settings\DvdSettings"))
                {
                    // Unlike every other getter here, a missing key or value throws rather than
                    // returning a default, so callers must be ready to catch it or set the value
                    // first.
                    if (key == null || key.GetValue("ShowGallery") == null)
                        throw new Exception("ShowGallery value is missing");

                    return Convert.ToString(key.GetValue("ShowGallery"));
                }
            }
            set
            {
                using (var key = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Media Center\Settings\DvdSettings"))
                {
                    // A string is stored as REG_SZ. A null value makes SetValue throw, so this
                    // property cannot be cleared by setting null.
                    key.SetValue("ShowGallery", value);
                }
            }
        }

        /// <summary>
        /// Turns a subkey name into a path relative to a root hive. For example,
        /// UserSettings("Photos") gives SOFTWARE\Microsoft\Windows\CurrentVersion\Media
        /// Center\Settings\Photos. Every caller here joins the result to HKEY_CURRENT_USER.
        /// </summary>
        public static string UserSettings(string key)
        {
            return string.Format(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Settings\{0}", key);

        }

        /// <summary>
        /// The property reads the machine-wide HideTV value in the Start Menu key with its meaning
        /// inverted, so true here means TV is shown.
        /// </summary>
        public static bool ShowTVMovies
        {
            get
            {
                using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Start Menu"))
                {
                    // Falls back to true when the key or value is absent. Only a stored 1 hides
                    // TV and reads as false.
                    if (key == null || key.GetValue("HideTV") == null)
                        return true;

                    return Convert.ToInt32(key.GetValue("HideTV")) != 1;
                }
            }
            set
            {
                // The write needs HKEY_LOCAL_MACHINE access, so a non-elevated caller gets an
                // exception from CreateSubKey here.
                using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Media Center\Start Menu"))
                {
                    // Stores HideTV as a DWORD: 0 to show TV and 1 to hide it.
                    key.SetValue("HideTV", value ? 0 : 1);
                }
            }
        }
    }
}
