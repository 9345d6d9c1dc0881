using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using GaldaRio;
using CCMBusiness.IniFile;

namespace CCMBusiness.SystemMatrixBO
{
    /// <summary>
    /// Feature-usage counters kept in the INI file's SystemMatrix section: each code is a key whose
    /// value counts its uses, or holds the value written for it. The section is read out for the
    /// up-time report and cleared once that report has gone.
    /// </summary>
    public class SystemMatrixBO
    {
        private const string INISECTION_SYSTEMMATRIX = "SystemMatrix";

        /// <summary>
        /// Counts one more use of the code.
        /// </summary>
        public void SystemMatrixWriter(string xiCode)
        {
            IniFileBO iniFile = new IniFileBO();
            int count;
            int.TryParse(iniFile.IniReadValue(INISECTION_SYSTEMMATRIX, xiCode), out count);
            iniFile.IniWriteValue(INISECTION_SYSTEMMATRIX, xiCode, (count + 1).ToString());
        }

        /// <summary>
        /// Stores the value given for the code.
        /// </summary>
        public void SystemMatrixWriter(string xiCode, string xiValue)
        {
            new IniFileBO().IniWriteValue(INISECTION_SYSTEMMATRIX, xiCode, xiValue);
        }

        /// <summary>
        /// Stores the screen resolution under the code.
        /// </summary>
        public void ResolutionSystemMatrixWriter(string xiCode, string xiResolution)
        {
            SystemMatrixWriter(xiCode, xiResolution);
        }

        /// <summary>
        /// The section as "code=value" pairs joined by commas; Failed when the INI file cannot be
        /// read or the section is empty.
        /// </summary>
        public static CProcessingStatus ReadInISystemMatrix(out string xoSystemMatrix)
        {
            CProcessingStatus status = new CProcessingStatus(CProcessingStatus.Status.Failed);
            xoSystemMatrix = string.Empty;
            try
            {
                List<string> pairs = new List<string>();
                foreach (string line in SectionLines(false))
                {
                    pairs.Add(line.Trim());
                }
                xoSystemMatrix = string.Join(",", pairs.ToArray());
                if (pairs.Count > 0)
                {
                    status.ProcessingStatus = CProcessingStatus.Status.Success;
                }
            }
            catch (Exception ex)
            {
                status.Exception = ex;
                EWSBO.RealTimeSaveErrorAsync(ex, "ReadInISystemMatrix", "SystemMatrixBO.cs");
            }
            return status;
        }

        /// <summary>
        /// Removes the section with all its counters.
        /// </summary>
        public static void ClearSystemMatrixSection()
        {
            try
            {
                if (File.Exists(IniFileBO.InIFilePath))
                {
                    File.WriteAllLines(IniFileBO.InIFilePath, SectionLines(true).ToArray(), new UTF8Encoding(false));
                }
            }
            catch (Exception ex)
            {
                EWSBO.RealTimeSaveErrorAsync(ex, "ClearSystemMatrixSection", "SystemMatrixBO.cs");
            }
        }

        /// <summary>
        /// The key lines of the section, or, with xiOutside, every line of the file except the
        /// section.
        /// </summary>
        private static List<string> SectionLines(bool xiOutside)
        {
            List<string> lines = new List<string>();
            if (!File.Exists(IniFileBO.InIFilePath))
            {
                return lines;
            }
            bool inSection = false;
            foreach (string line in File.ReadAllLines(IniFileBO.InIFilePath, Encoding.Default))
            {
                string trimmed = line.Trim();
                if (trimmed.StartsWith("[") && trimmed.EndsWith("]"))
                {
                    inSection = string.Compare(trimmed.Trim('[', ']').Trim(), INISECTION_SYSTEMMATRIX, true) == 0;
                    if (inSection)
                    {
                        continue;
                    }
                }
                if (inSection != xiOutside && (xiOutside || trimmed.Contains("=")))
                {
                    lines.Add(line);
                }
            }
            return lines;
        }
    }
}
