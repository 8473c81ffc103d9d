/*
 * Holds the five licence values and moves them to and from a text file, one value per line in a
 * fixed order. Read fills them only when the file has exactly five lines and the fourth parses as
 * a bool; otherwise it leaves Valid false. Write puts them back in the same order, writing
 * HasExpiry as True or False, which Read parses back.
 */
using System;
using System.IO;

namespace QuariRen.Utility.RPLicenceManager
{
    /// <summary>
    /// The licence file: machine ID, activation code, checksum, expiry flag and expiry, one per line.
    /// </summary>
    public class LicenceFile
    {
        public string MachineID { get; private set; }
        public string ActivationCode { get; private set; }
        public string Checksum { get; private set; }
        public bool HasExpiry { get; private set; }
        public string Expiry { get; private set; }

        // the file was there when read
        public bool Exists { get; private set; }

        // all five values were read back
        public bool Valid { get; private set; }

        /// <summary>
        /// Leaves Exists and Valid false until Read is called.
        /// </summary>
        public LicenceFile()
        {
        }

        public LicenceFile(string machineID, string activationCode, string checksum, bool hasExpiry, string expiry)
        {
            MachineID = machineID;
            ActivationCode = activationCode;
            Checksum = checksum;
            HasExpiry = hasExpiry;
            Expiry = expiry;
            Valid = true;
        }

        public void Read(string path)
        {
            Exists = File.Exists(path);
            // Cleared first so that a failed Read never keeps Valid true from an earlier call,
            // though the five values keep what they held before.
            Valid = false;
            if (!Exists) return;

            string[] lines;
            try
            {
                lines = File.ReadAllLines(path);
            }
            catch (Exception)
            {
                return;
            }

            bool hasExpiry;
            // An extra blank line makes six lines and fails here; the fourth line must be True or
            // False, in any letter case.
            if (lines.Length != 5 || !bool.TryParse(lines[3], out hasExpiry)) return;

            MachineID = lines[0];
            ActivationCode = lines[1];
            Checksum = lines[2];
            HasExpiry = hasExpiry;
            Expiry = lines[4];
            Valid = true;
        }

        public bool Write(string path)
        {
            try
            {
                File.WriteAllLines(path, new[] { MachineID, ActivationCode, Checksum, HasExpiry.ToString(), Expiry });
                return true;
            }
            catch (Exception)
            {
                // A failed write, such as to a missing folder, gives false instead of an
                // exception.
                return false;
            }
        }
    }
}
