/*
 * Determines a plugin's licence state on this machine by reading a licence file and checking it
 * against codes derived from the machine's Windows MachineGuid, then rewrites the file as demo
 * uses are consumed or activation codes are entered. The constructor derives a six-character
 * machine ID, precomputes the valid activation codes (hashed with a secret text) and demo codes,
 * and then LoadLicence sorts the file into one of the LicenceState values. Each written file holds
 * machine ID, code, expiry text and an MD5 checksum over them, so LoadLicence can reject files
 * moved between machines or edited. A demo code's position in its array is the number of uses
 * remaining, and an activation code's position orders successive renewals. Callers read the
 * outcome through Current_LicenceState, ExpiresSoon, DemoUsesRemaining and LicenceText, and change
 * it through DecrementUsesRemaining and ActivateLicence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Security.Cryptography;

namespace QuariRen.Utility.RPLicenceManager
{
    public class LicenceManager
    {
        

        #region Variables and Properties ---------------------------------------------------------


        /// <summary>
        /// Invalid is 0, so a default or unset state counts as invalid; the other members follow as
        /// 1 to 4.
        /// </summary>
        public enum LicenceState
        {
            Invalid = 0,
            Demo,
            DemoExpired,
            Activated,
            ActivatedExpired
        }

        private string Plugin_Name;
        private LicenceFile Current_LicenceFile;
        private string Secret_Text;
        private string Current_MachineID;
        /// <summary>
        /// Holds the demo uses remaining, which is also the index into Current_ValidDemoCodes for
        /// the code written to the file; -1 means no demo count is known.
        /// </summary>
        private int Current_NumberofDemoUses = -1;
        private bool Current_ExpiresSoon = false;
        /// <summary>
        /// Used when writing a new activated licence, so its expiry is set this many months from
        /// the moment of writing.
        /// </summary>
        private int ExpiryPeriod; // Months
        private string[] Current_ValidDemoCodes;
        /// <summary>
        /// Upper bound for the search loop in GetDemoUsesRemaining; the demo code array itself has
        /// num_demouses + 1 entries.
        /// </summary>
        private int maxdemocodes=99;
        private string[] Current_ValidActivationCodes;

        /// <summary>
        /// Number of activation codes generated per machine; index 0 is the first activation and
        /// higher indexes are the renewal codes ActivateLicence accepts.
        /// </summary>
        private int maxactivationcodes = 5;

        public LicenceState Current_LicenceState;
        


        public string Licence_Path { get; set; }

        public int Number_Demo_Uses { get; set; }

        public int Months_Before_Expiry { get; set; }

        #endregion

        /// <summary>
        /// This is the main constructor to use for the plugin licence management.
        /// </summary>
        /// <param name="licencepath">The path to the licence file.  SyraTixVersion.DBLicensePath + PlugInName + \\ + PlugInName.txt</param>
        /// <param name="plugin_name">The name of the plugin, typically from the Plugin.xml file</param>
        public LicenceManager(string licencepath, string plugin_name, string secrettext, int num_demouses = 4, int expiry_months = 12)
        {
            // This constructor performs basic initialisations and then calls the LoadLicence method to load the licence.
            Licence_Path = licencepath;
            Plugin_Name = plugin_name;
            Current_LicenceState = LicenceState.Invalid;
            // The machine ID has to be set before the code arrays are built, and both arrays
            // before LoadLicence runs, because loading compares against them and may write files
            // that use them; GetMachineID can throw, so a missing registry value escapes the
            // constructor.
            Current_MachineID = GetMachineID();
            Secret_Text = secrettext;
            Current_NumberofDemoUses = -1;
            Current_ExpiresSoon = false;
            ExpiryPeriod = expiry_months;
            // Kept in properties so ActivateLicence can rerun LoadLicence with the same demo count
            // and expiry window later.
            Number_Demo_Uses = num_demouses;
            Months_Before_Expiry = expiry_months;

            // Set Activation Codes
            Current_ValidActivationCodes = GetValidActivationCodes(Current_MachineID, Secret_Text, maxactivationcodes);

            //Set demo Codes
            Current_ValidDemoCodes = GetValidDemoCodes(Current_MachineID, num_demouses);

            // Load licence
            LoadLicence(num_demouses, expiry_months);
        }

        private void DoProblemWritingLicence()
        {
            // Also resets the demo count to -1, so DemoUsesRemaining reports no usable demo after
            // a failed write.
            MessageBox.Show("There was a problem writing the licence file."); //2.0.13
            Current_LicenceState = LicenceState.Invalid;
            Current_NumberofDemoUses = -1;
        }

        private void DoInvalidLicence(string plugin_name = "plugin", string reason_msg = "")
        {
            // WriteInvalidLicence leaves the state Invalid, but this method finishes by forcing
            // ActivatedExpired, so after a reset callers see an expired licence, which
            // ActivateLicence accepts renewal codes for.
            if (!WriteInvalidLicence()) { DoProblemWritingLicence(); }
            MessageBox.Show("IMPORTANT: Your " + plugin_name + " licence file is INVALID and has been reset.  The plugin will now report that your licence is EXPIRED.  You will need a NEW activation code from Kestrel Modelling to activate the plugin.", reason_msg);
            Current_LicenceState = LicenceState.ActivatedExpired;
        }

        /// <summary>
        /// Each branch either sets Current_LicenceState or replaces the file through a write helper
        /// and then reruns itself once to classify the file it has just written.
        /// </summary>
        private void LoadLicence(int num_demouses, int expiry_months)
        {
            // Create blank licence file.
            LicenceFile lFile = new LicenceFile();
            lFile.Read(Licence_Path);

            // Licence not valid, if it doesn't exist, we need to create the demo file.  If it isn't valid or can't be parsed, 
            // we need to invalidate it.
            if (!lFile.Valid)
            {
                // A file that exists but cannot be parsed is overwritten with an invalid licence,
                // while a missing file is treated as a first run and gets a fresh demo licence.
                if (lFile.Exists)
                {
                    DoInvalidLicence(Plugin_Name, "Incorrect licence file format");
                    LoadLicence(num_demouses, expiry_months); // Recall load licence now that it has been corrected.
                    return;
                }
                //File doesn't exist, build a demo file.
                Current_NumberofDemoUses = num_demouses;
                // With Current_NumberofDemoUses equal to num_demouses, the write uses the last
                // demo code, for example index 4 when four uses are allowed.
                if (WriteDemoLicence())
                {
                    Current_LicenceState = LicenceState.Demo;
                    LoadLicence(num_demouses, expiry_months);
                }
                else
                {
                    DoProblemWritingLicence();
                }
                return;
            }

            // At this point the file is valid, but we don't know whether the activation is an activation code or demo code, or checksums.  Parse through this.
            this.Current_LicenceFile = lFile;
            // Current_LicenceFile is set before this check, so LicenceText can show the expiry
            // even for a licence rejected below.
            if (this.Current_MachineID != lFile.MachineID)
            {
                DoInvalidLicence(Plugin_Name, "MachineID does not match");
                return;
            }

            // Check checksum
            if (GetLicenceChecksum(lFile.MachineID, lFile.ActivationCode, lFile.Expiry, lFile.HasExpiry) != lFile.Checksum)
            {
                DoInvalidLicence(Plugin_Name, "Licence file has been changed");
                return;
            }

            // Check if activation code is valid
            if (Current_ValidActivationCodes.Contains(lFile.ActivationCode))
            {
                if (!lFile.HasExpiry) { DoInvalidLicence(Plugin_Name, "Expiry date is missing"); return; }
                // Passing the months window lets Expired reject an expiry date pushed further out
                // than any genuine licence could reach.
                if (Expired(lFile.Expiry, expiry_months))
                {
                    Current_LicenceState = LicenceState.ActivatedExpired;
                }
                else
                {
                    Current_LicenceState = LicenceState.Activated;
                    // Only a licence still inside its period is checked; seven days is the warning
                    // window.
                    if (CheckExpiresSoon(lFile.Expiry, 7)) { Current_ExpiresSoon = true;}
                }
                return;
            }

            // Can't find an activation code, so should be a demo code.
            int numberdemouses = this.GetDemoUsesRemaining(lFile.ActivationCode);
            if (numberdemouses == -1)
            {
                DoInvalidLicence(Plugin_Name, "Problem with demo code");
                return;
            }

            if (numberdemouses > 0)
            {
                // Valid demo code with uses remaining
                Current_LicenceState = LicenceState.Demo;
                Current_NumberofDemoUses = numberdemouses;
                return;
            }

            if (numberdemouses == 0)
            {
                // Valid demo code but expired.
                Current_LicenceState = LicenceState.DemoExpired;
                Current_NumberofDemoUses = 0;
                return;
            }

        }

        /// <summary>
        /// Returns true when the text cannot be parsed, when the date is already past, or when it
        /// lies beyond now plus expmonths; with 12 months, a date 13 months ahead counts as
        /// expired.
        /// </summary>
        public bool Expired(string file_expiry, int expmonths)
        {
            DateTime curr_date = DateTime.Now;
            DateTime licence_expiry = new DateTime();
            // Parsing uses the current culture, matching the ToShortDateString text written by
            // WriteValidLicence on the same machine.
            if (DateTime.TryParse(file_expiry, out licence_expiry))
            {
                // Licence is in the past
                if (licence_expiry.CompareTo(curr_date) < 0) { return true; }

                // Licence has been changed way into the future outside the bounds of the expiry period
                if (licence_expiry > curr_date.AddMonths(expmonths)) { return true; }

                return false;
            }
            return true;
        }

        /// <summary>
        /// Unlike Expired, an unparseable date returns false here, so bad text never raises an
        /// expires-soon warning; a date already past also returns true.
        /// </summary>
        private bool CheckExpiresSoon(string file_expiry, int soon_days = 7)
        {
            DateTime curr_date = DateTime.Now;
            DateTime licence_expiry = new DateTime();
            if (DateTime.TryParse(file_expiry, out licence_expiry))
            {
                // Return if Licence expiry is within soon_days of the current date.
                if (licence_expiry < curr_date.AddDays(soon_days)) { return true; }
                else return false;
            }
            return false;
        }

        public bool ExpiresSoon()
        {
            return Current_ExpiresSoon;
        }
        
        public string MachineID()
        {
            return Current_MachineID;
        }

        public int DemoUsesRemaining()
        {
            return Current_NumberofDemoUses;
        }
        

        /// <summary>
        /// Returns the full 32-character uppercase hex MD5, unlike the six-character codes, and
        /// leaves the expiry out when hasexpiry is false.
        /// </summary>
        public string GetLicenceChecksum(string machineid, string activationcode, string expirydate, bool hasexpiry)
        {
            if (hasexpiry)
            {
                return ChecksumOf(machineid + activationcode + expirydate);
            }
            return ChecksumOf(machineid + activationcode);
        }

        /// <summary>
        /// Maps characters that users can misread onto one form, and keeps the length unchanged;
        /// for example "c10f0e" becomes "C52F2E".
        /// </summary>
        private static string Disambiguate(string astring)
        {
            return astring.ToUpper().Replace('I', 'J').Replace('O', 'W').Replace('1', '5').Replace('0', '2');
        }



        /// <summary>
        /// Reads MachineGuid through the 64-bit registry view so 32-bit and 64-bit processes get
        /// the same value, and returns the last six characters after Disambiguate.
        /// </summary>
        private static string GetMachineID() //2.0.16
        {
            string subkey = "SOFTWARE\\Microsoft\\Cryptography";
            string valuekey = "MachineGuid";

            using (RegistryKey view64 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
            {
                using (RegistryKey localKey_view64 = view64.OpenSubKey(subkey))
                {
                    if (localKey_view64 == null)
                    {
                        // Throwing here reaches the constructor's caller, because no code in this
                        // class catches it.
                        throw new KeyNotFoundException
                           (string.Format("Key Not Found: {0}", subkey));
                    }

                    object registreReply = localKey_view64.GetValue(valuekey);
                    if (registreReply == null)
                    {
                        throw new IndexOutOfRangeException
                            (string.Format("Index Not Found: {0}", valuekey));
                    }
                    string reply = registreReply.ToString();
                    // Because Disambiguate keeps the length, reply.Length - 6 still points at the
                    // last six characters of the converted text.
                    return Disambiguate(reply).Substring(reply.Length - 6);
                }
            }
        }

        /// <summary>
        /// Keeps only the last six hex characters of the MD5, which is the form of every activation
        /// and demo code; the length guard can only trigger on a shorter hash string.
        /// </summary>
        private static string HashOf(string text_to_hash)
        {
            string result = CalculateMD5Hash(text_to_hash);
            if (result.Length < 6) { return String.Empty; }
            return result.Substring(result.Length - 6);
        }

        private static string CalculateMD5Hash(string input)
        {
            // step 1, calculate MD5 hash from input
            MD5 md5 = System.Security.Cryptography.MD5.Create();
            // ASCII encoding turns any non-ASCII character in the input into the same replacement
            // byte before hashing.
            byte[] inputBytes = System.Text.Encoding.ASCII.GetBytes(input);
            byte[] hash = md5.ComputeHash(inputBytes);

            // step 2, convert byte array to hex string
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                // "X2" gives two uppercase hex digits per byte, so the 16-byte MD5 yields 32
                // characters.
                sb.Append(hash[i].ToString("X2"));
            }
            return sb.ToString();
        }

        private static string ChecksumOf(string text_to_check)
        {
            return CalculateMD5Hash(text_to_check);
        }


        /// <summary>
        /// activation_number must be from 0 to maxactivationcodes - 1 or the array lookup throws;
        /// the state becomes Activated before the write result is known.
        /// </summary>
        public bool WriteValidLicence(int activation_number = 0)
        {
            string machineid = this.Current_MachineID;
            string activationcode = this.Current_ValidActivationCodes[activation_number]; //0=Standard activation code,1=2nd activation code
            string expiry;
            string checksum;
            DateTime expdate;
            expdate = DateTime.Now;
            expdate = expdate.AddMonths(this.ExpiryPeriod);
            // Stored as short-date text in the current culture, which Expired and CheckExpiresSoon
            // parse back with the same culture.
            expiry = expdate.ToShortDateString();
            checksum = this.GetLicenceChecksum(machineid, activationcode, expiry, true);
            this.Current_LicenceState = LicenceState.Activated;
            LicenceFile newlicence = new LicenceFile(machineid, activationcode, checksum, true, expiry);
            return newlicence.Write(Licence_Path);

        }

        /// <summary>
        /// Writes the first activation code with an expiry one month in the past, so any reload of
        /// this content leaves no usable licence.
        /// </summary>
        public bool WriteInvalidLicence()
        {
            string machineid = this.Current_MachineID;
            string activationcode = this.Current_ValidActivationCodes[0];
            string expiry;
            string checksum;
            DateTime expdate;
            expdate = DateTime.Now;
            expdate = expdate.AddMonths(-1);
            expiry = expdate.ToShortDateString();
            checksum = this.GetLicenceChecksum(machineid, activationcode, expiry, false);
            this.Current_LicenceState = LicenceState.Invalid;
            LicenceFile newlicence = new LicenceFile(machineid, activationcode, checksum, true, expiry);
            return newlicence.Write(Licence_Path);

        }

        /// <summary>
        /// Does nothing once the count is 0 or -1; otherwise rewrites the file with the code for
        /// the new count, so going from 1 to 0 writes the exhausted demo code.
        /// </summary>
        public void DecrementUsesRemaining()
        {
            if (Current_NumberofDemoUses >= 1)
            {
                Current_NumberofDemoUses--;
                WriteDemoLicence();
            }            
        }

        /// <summary>
        /// Current_NumberofDemoUses selects the code and must be between 0 and the demo count
        /// passed to the constructor, or the lookup throws.
        /// </summary>
        public bool WriteDemoLicence()
        {
            string machineid = this.Current_MachineID;
            string expiry;
            string activationcode;
            string checksum;
            // The literal "Demo" is stored as the expiry but left out of the checksum, since
            // hasexpiry is false for demo files.
            expiry = "Demo";
            activationcode = this.Current_ValidDemoCodes[this.Current_NumberofDemoUses];
            if (Current_NumberofDemoUses == 0)
            {
                Current_LicenceState = LicenceState.DemoExpired;
            }
            else
            {
                Current_LicenceState = LicenceState.Demo;
            }

            checksum = this.GetLicenceChecksum(machineid, activationcode, expiry, false); //2.0.18
            LicenceFile newlicence = new LicenceFile(machineid, activationcode, checksum, false, expiry);
            return newlicence.Write(Licence_Path);
        }

        /// <summary>
        /// Returns the code's position in the activation array, or -1 if it matches none;
        /// ActivateLicence compares these positions.
        /// </summary>
        private int GetThisActivationNumber(string thisActivationCode)
        {
            if (Current_ValidActivationCodes.Contains(thisActivationCode))
            {
                for (int i = 0; i < this.maxactivationcodes; i++)
                {
                    if (thisActivationCode == Current_ValidActivationCodes[i])
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// The demo codes are built so that the index of a match is the number of uses remaining,
        /// which is why the loop index is returned directly.
        /// </summary>
        private int GetDemoUsesRemaining(string test_activationcode)
        {
            if (Current_ValidDemoCodes.Contains(test_activationcode))
            {
                for (int i = 0; i < this.maxdemocodes; i++)
                {
                    if (test_activationcode == Current_ValidDemoCodes[i])
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns true only when a new licence file was written and reloaded; comparisons with the
        /// stored codes are exact, so the entered text must match in case as well.
        /// </summary>
        public bool ActivateLicence(string testactivationcode)
        {

            // From a demo state only the first activation code, index 0, is accepted.
            if (Current_LicenceState == LicenceState.Demo || Current_LicenceState == LicenceState.DemoExpired)
            {
                // Check Activation Code
                if (testactivationcode == this.Current_ValidActivationCodes[0])
                {
                    // Activate licence
                    // Write licence file
                    if (this.WriteValidLicence(0))
                    {
                        LoadLicence(this.Number_Demo_Uses, this.Months_Before_Expiry);
                        return true;
                    }
                    DoProblemWritingLicence();
                    return false;                    
                }
                // Licence not updated, still in demo mode.
                return false;
            }

            // If the licence is invalid or expired, only an activation code later than the current one can reactivate it.
            if (this.Current_LicenceState == LicenceState.Invalid || this.Current_LicenceState == LicenceState.ActivatedExpired)
            {
                // Renewal codes must rank above the current one; for example, a licence expired on
                // code index 2 accepts index 3 or 4 but rejects index 2 with a message.
                if (this.Current_ValidActivationCodes.Contains(testactivationcode))
                {
                    int currentlicencenumber = this.GetThisActivationNumber(Current_LicenceFile.ActivationCode);
                    // With an Invalid state or an unrecognised stored code, the baseline is 0, so
                    // index 0 can never reactivate here and only indexes 1 and above succeed.
                    if (this.Current_LicenceState == LicenceState.Invalid || currentlicencenumber < 0) currentlicencenumber = 0;
                    int testlicencenumber = this.GetThisActivationNumber(testactivationcode);
                    if (testlicencenumber > currentlicencenumber)
                    {
                        if (this.WriteValidLicence(testlicencenumber))
                        {
                            LoadLicence(this.Number_Demo_Uses, this.Months_Before_Expiry);
                            return true;
                        }
                        DoProblemWritingLicence();
                        return false;
                    }
                    else
                    {
                        // Can't Reset expiry by reentering the same activation code.
                        MessageBox.Show("You have entered an expired activation code.  Please contact Kestrel Modelling for a new code.");
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Chooses the message by state, reading the expiry from the loaded file for the two
        /// activated states.
        /// </summary>
        public string LicenceText()
        {
            if (Current_LicenceState == LicenceState.Activated)
                { return ("This plugin is licenced for machine ID: " + Current_MachineID + ".  The licence will expire on: " + Current_LicenceFile.Expiry); }
            if (Current_LicenceState == LicenceState.ActivatedExpired)
            { return ("This plugin was licenced for machine ID: " + Current_MachineID + ".  The plugin licence expired on: " + Current_LicenceFile.Expiry); }
            if (Current_LicenceState == LicenceState.Demo)
                { return ("The plugin has a valid demo licence for machine ID: " + Current_MachineID + ".  " + Current_NumberofDemoUses + " demo uses remain."); }
            if (Current_LicenceState == LicenceState.DemoExpired)
                { return ("The maximum number of demo uses has been reached.  Please contact Kestrel Modelling to purchase a licence code."); }
            return ("This plugin has an invalid licence for machine ID: " + Current_MachineID + ". Please contact Kestrel Modelling for a new licence code.");
        }

        /// <summary>
        /// Index 0 hashes machine ID, secret and "1"; later indexes append the index plus one as
        /// two digits, so index 1 hashes machine ID, secret, "1" and "02"; each result is
        /// disambiguated.
        /// </summary>
        public static string[] GetValidActivationCodes(string machine_id, string secret_text, int max_activationcodes)
        {
            string[] result = new string[max_activationcodes];
            for (int i = 0; i < max_activationcodes; i++)
            {
                if (i == 0)
                { 
                    result[i] = Disambiguate(HashOf(machine_id + secret_text + "1"));
                }
                else
                {
                    result[i] = Disambiguate(HashOf(machine_id + secret_text + "1" + (i + 1).ToString("00")));
                }
            }
            return result;
        }

        /// <summary>
        /// Produces max_demo_codes + 1 codes so that index 0 (no uses left) up to max_demo_codes
        /// all exist; index i hashes machine ID, "DEMO" and i + 1 as two digits, and no secret is
        /// used.
        /// </summary>
        public static string[] GetValidDemoCodes(string machine_id, int max_demo_codes)
        {
            string[] result = new string[max_demo_codes+1];
            for (int i = 0; i < max_demo_codes+1; i++)
            {
                // Unlike activation codes, these are not passed through Disambiguate, so they may
                // contain any uppercase hex character.
                result[i] = HashOf(machine_id + "DEMO" + (i+1).ToString("00"));
            }
            return result;
        }
    }

}
