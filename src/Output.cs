using Android.Content;
using Android.Net;
using Android.OS;
using BovineHerdRegister.Classes;
using BovineHerdRegister.DataModels;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Java.IO;
using System;

namespace BovineHerdRegister
{
    /// <summary>
    /// Builds the herd register as CSV text, writes it to external storage and wraps the file in a
    /// send intent for email.
    /// </summary>
    class Output
    {
        private Context context;
        private IList<Cattle> cattleRecords;

        private string delimiter = ",";
        
        /// <summary>
        /// Initializes a new Output class object
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="cattleRecords">IList<Cattle></param>
        public Output (Context context, IList<Cattle> cattleRecords)
        {
            this.context = context;
            this.cattleRecords = cattleRecords;
        }

        private void BuildXLSX()
        {

        }

        public string buildCSV()
        {
           
            StringBuilder data = new StringBuilder();
            
            //header line 1
            string header = "";
            // Header row 1 puts group titles above their columns. The two leading delimiters skip
            // the two tag columns, so "Date of Birth" sits over Day.
            string header1 = delimiter + delimiter + "Date of Birth" + delimiter
                + delimiter + delimiter + delimiter + delimiter + delimiter + delimiter + delimiter + delimiter + "Date of Movement Onto Holding" + delimiter + delimiter + delimiter + delimiter + "Date of movement or death\n";
            header += header1;
            
            //header line 2
            header += "EartagUK" + delimiter +"EartagRT" + delimiter + "Day" + delimiter + "Month" + delimiter + "Year" + delimiter + "Notified BCMS of Birth" + delimiter + "Breed" + delimiter + "Sex" 
                + delimiter + "Eartag Dam" + delimiter + "Eartag Surr. Dam" + delimiter + "Eartag Sire" 
                + delimiter + "D" + delimiter + "M" + delimiter + "Y" + delimiter + "Holding (or premises) from which moved and name and address or CPH of person from whom delivery taken"
                + delimiter + "D" + delimiter + "M" + delimiter + "Y" + delimiter + "Holding (or premises) to which moved and name and address or CPH of person taking delivery" + delimiter + "Notified BCMS of Movement Onto Holding" + delimiter + "Notified BCMS of Movement Off Holding" + delimiter + "Herd Owners Notes\n";

            data.Append(header);

            //data lines
            foreach(Cattle item in this.cattleRecords)
            {
                // The column order must match header row 2. The helpers emit their own internal
                // delimiters, and the date helpers emit three columns each. A null Sex stays
                // empty, and any other value than "M" is written as F. Notes must not be null,
                // because Replace would throw. Notes are wrapped in quotes so commas inside them
                // stay in one cell, and a quote inside them is doubled.
                data.Append(FormatEartag(item.Eartag_UK, item.Eartag_RT) + delimiter
                    + ExtractDateColumns(item.DOB) + delimiter
                    + FormatYesNo(item.Birth_Notified) + delimiter
                    + UtilitiesClass.ExtractBreedCode(item.Breed) + delimiter
                    + (item.Sex == null ? null :  item.Sex == "M" ? "M" : "F") + delimiter
                    + FormatEartag(item.Eartag_Dam, item.Eartag_Surr_Dam, item.Eartag_Sire) + delimiter
                    + ExtractDateColumns(item.Moved_Onto_Date) + delimiter
                    + FormatMoveOn(item.Moved_Onto_From, item.Moved_Onto_By) + delimiter
                    + FormatMoveOff(item.DOD, item.Moved_Off_Date, item.Moved_Off_To, item.Moved_Off_By) + delimiter
                    + FormatYesNo(item.Moved_Onto_Notified) + delimiter
                    + FormatYesNo(item.Moved_Off_Notified) + delimiter
                    + '"' + item.Notes.Replace(System.Environment.NewLine, "; ").Replace("\"", "\"\"") + '"' + "\n");
            }

            return data.ToString();
        }
        private Java.IO.File writeDataToFile(string fileName, string data)
        {
            // The folder name is the app name with spaces removed, placed directly under the
            // external storage root.
            string folder = "/" + context.GetString(Resource.String.app_name).Replace(" ", "") + "/";
            string externalPath = Android.OS.Environment.ExternalStorageDirectory.ToString() + folder;

            // create directory if one does not exist
            Java.IO.File externalDirectory = new Java.IO.File(externalPath);
            if (!externalDirectory.Exists())
            {
                // Mkdir creates only the last path level, so the storage root must already exist.
                externalDirectory.Mkdir();
            }

            Java.IO.File file = new Java.IO.File(externalDirectory, fileName);
            var writer = new FileWriter(file);
            var output = new BufferedWriter(writer);

            try
            {
                output.Write(data);

            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Close flushes the buffered writer. Without it the file can be left empty or
                // partly written.
                output.Close();
            }

            return file;
        }
        private Intent buildEmailAttachment(string[] toAddresses, string subject, Java.IO.File dataFile, string dataFileType, string[] ccAddresses, string[] bccAddresses)
        {
            Intent eAttachment = new Intent(Intent.ActionSend);
            // If the file does not exist, the intent is returned with no type, addresses or
            // attachment.
            if(dataFile.Exists())
            {
                Android.Net.Uri uri = Android.Net.Uri.FromFile(dataFile);
                eAttachment.SetType(dataFileType);
                eAttachment.PutExtra(Intent.ExtraEmail, toAddresses);
                eAttachment.PutExtra(Intent.ExtraCc, ccAddresses);
                eAttachment.PutExtra(Intent.ExtraBcc, bccAddresses);
                eAttachment.PutExtra(Intent.ExtraSubject, subject);
                eAttachment.PutExtra(Intent.ExtraStream, uri);
            }
            
            return eAttachment;
        }

        public Intent SendCSVByEmail()
        {
            // The timestamp is to the minute, so two exports in the same minute write to the same
            // file name. An example is the app name followed by "Data_050312_1430.csv".
            string fileName = context.GetString(Resource.String.app_name).Replace(" ", "") + "Data_"+ DateTime.Now.ToString("ddMMyy_HHmm") + ".csv";
            Java.IO.File file = writeDataToFile (fileName, buildCSV ());

            string[] to = UtilitiesClass.ExtractEmailAddresses(SettingsValuesClass.EmailToAddresses).ToArray();
            string[] cc = UtilitiesClass.ExtractEmailAddresses(SettingsValuesClass.EmailCcAddresses).ToArray();
            string[] bcc = UtilitiesClass.ExtractEmailAddresses(SettingsValuesClass.EmailBccAddresses).ToArray();
            string subject = context.GetString (Resource.String.app_name)+ "CSV Data File Attached";
            string dataFileType = "text/csv";

            return buildEmailAttachment(to, subject, file, dataFileType, cc, bcc);
        }
        /// <summary>
        /// Formats the Eartag for CSV output
        /// </summary>
        /// <returns>String Eartag</returns>
        /// <param name="uk">string</param>
        /// <param name="rt">string</param>
        private string FormatEartag(string uk, string rt)
        {
            return uk + delimiter + rt;

        }
		/// <summary>
		/// Formats the Eartag for CSV output
		/// </summary>
		/// <returns>String Eartag</returns>
		/// <param name="dam">string</param>
		/// <param name="surrDam">string</param>
		/// <param name="sire">string</param>
        private string FormatEartag(string dam, string surrDam, string sire)
        {
            return dam + delimiter + surrDam + delimiter + sire;
        }
        
        /// <summary>
        /// Extracts date component used by CSV from date passed in.
        /// </summary>
        /// <returns>day + delimiter + month + delimiter + year</returns>
        /// <param name="date">In format dd/MM/yyyy</param>
        private string ExtractDateColumns(string date = "")
        {
            // Only exact 10-character strings are split, for example "05/03/2012" becomes
            // "05,03,2012". Anything else yields two delimiters, which gives three empty columns.
            if (date.Length == UtilitiesClass.DISPLAY_DATE_FORMAT.Length)
            {
                return date.Substring(0, 2) + delimiter + date.Substring(3, 2) + delimiter + date.Substring(6, 4);
            }
            else
            {
                return delimiter + delimiter;
            }
        }

        /// <summary>
        /// Will create the contents of the 'Moved Onto From' field in the CSV
        /// </summary>
        /// <returns>"Moved from: holding A\nMoved by: X"</returns>
        /// <param name="from">Column 'Moved Onto From'</param>
        /// <param name="by">Column 'Moved Onto By'</param>
        private string FormatMoveOn(string from, string by)
        {
            // The text is built back to front, so the "from" line comes before the "by" line. Both
            // parts are optional, and empty input gives an empty quoted cell.
            string str = "";
            //moved by
            if (by.Length > 0)
            {
                str = "Moved by: " + by + str;
            }
            //moved from
            if (from.Length > 0)
            {
                str = "Moved from: " + from + "\n" + str;
            }
            str = '"' + str.Replace("\"", "\"\"") + '"';
            return str;
        }

        /// <summary>
        /// Generates the date columns and the 'Moved Off To' field in the CSV
        /// </summary>
        /// <returns>"D,M,Y,\"Died on holding.\nMoved off holding on: dd/MM/yyyy\nMoved off to: A\nMoved off by: X\""</returns>
        /// <param name="dOD">Column Date Died</param>
        /// <param name="dOM">Column The Moved off date</param>
        /// <param name="to">Column who moved off to</param>
        /// <param name="by">Column who moved the animal</param>
        private string FormatMoveOff(string dOD, string dOM, string to, string by)
        {
            // Here "to" and "by" need more than one character to be printed, while FormatMoveOn
            // accepts a single character.
            string str = "";
            string strColumns = "";
            //moved by
            if (by.Length > 1)
            {
                str = "Moved off by: " + by + str;

            }
            //moved off
            if (to.Length > 1)
            {
                str = "Moved off to: " + to + "\n" + str;

            }
            //date animal died
            if (dOD.Length == UtilitiesClass.DISPLAY_DATE_FORMAT.Length)
            {

                // When a death date is present, the date columns hold the death date and the
                // move-off date appears only in the text.
                strColumns = ExtractDateColumns(dOD) + delimiter;
                //date animal moved off
                if (dOM.Length == UtilitiesClass.DISPLAY_DATE_FORMAT.Length)
                {
                    str = "Moved off holding on: " + dOM + "\n" + str;
                }
                str = "Died on holding.\n" + str;

            }
            else if (dOM.Length == UtilitiesClass.DISPLAY_DATE_FORMAT.Length)
            {
                strColumns = ExtractDateColumns(dOM) + delimiter;
            }
            else
            {
                // The default empty date gives three empty date columns.
                strColumns = ExtractDateColumns() + delimiter;
            }
            return strColumns + '"' + str.Replace("\"", "\"\"") + '"';
        }

        /// <summary>
        /// Only 1 gives "Y". Any other value, including 0, gives "N".
        /// </summary>
        private string FormatYesNo(int value)
        {
            string yesNo = "N";
            yesNo = value == Cattle.TRUE_VALUE ? "Y" : yesNo;

            return yesNo;
        }
    }
}
