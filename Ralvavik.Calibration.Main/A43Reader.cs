/*
 * Reads a line-oriented text file and pulls fields out of it by fixed line positions and fixed
 * character offsets. The description and the two versions are stored as hex digit pairs, and they
 * are decoded through the two private hex helpers. The header, boot and application extractors
 * each return raw lines with '\n' appended. The boot and application extractors split the file at
 * the first line whose characters 3–6 equal a given address. Each call reopens the file, so the
 * methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Ralvavik.Calibration.Main
{
    public class A43Reader
    {
        /// <summary>
        /// Character index where decoded data starts on the description and version lines.
        /// </summary>
        private const int InformationOffset = 9;
        /// <summary>
        /// Upper bound on hex characters taken from each of the two description lines, so at most
        /// 16 characters each.
        /// </summary>
        private const int DescriptionLength = 32;
        private const int VersionLength = 4;
        private const string Dot = ".";
        private const char endOfLine = '\n';

        /// <summary>
        /// Decodes the second and third lines of the file. From each one it takes up to 32
        /// characters starting at index 9, reads them in pairs as hex bytes, and turns each byte
        /// into a char. For example, "4142" gives "AB". Trailing spaces are then removed. The
        /// combined count of characters taken must be even, or GetRange at the last step throws.
        /// </summary>
        public static string ExtractDescription(string filePath)
        {
            List<char> hexadecimalChars = new List<char>();
            String description = string.Empty;

            using (StreamReader sr = File.OpenText(filePath))
            {
                // The first line carries no description data.
                sr.ReadLine();
                String firstDescriptionLine = sr.ReadLine();
                hexadecimalChars.AddRange(firstDescriptionLine.Skip(InformationOffset).Take(DescriptionLength));
                string secondDescriptionLine = sr.ReadLine();
                hexadecimalChars.AddRange(secondDescriptionLine.Skip(InformationOffset).Take(DescriptionLength));
            }

            for (int i = 0; i < hexadecimalChars.Count; i += 2)
            {
                description += GetStringFromHexadecimalString(new String(hexadecimalChars.GetRange(i, 2).ToArray()));
            }

            return description.TrimEnd(' ');
        }

        public static string ExtractHardwareVersion(string filePath)
        {
            // The hardware version sits 4 characters further into the same line as the firmware
            // version.
            return ExtractVersion(filePath, 13);
        }

        public static string ExtractFirmwareVersion(string filePath)
        {
            return ExtractVersion(filePath, 9);
        }

        /// <summary>
        /// Returns the first three lines. If the file is shorter, the missing lines become a bare
        /// "\n", because null concatenates as empty.
        /// </summary>
        public static IEnumerable<String> ExtractHeaderLines(string filePath)
        {
            List<String> lines = new List<string>();

            using (StreamReader sr = File.OpenText(filePath))
            {
                for (int i = 0; i < 3; i++)
                {
                    lines.Add(sr.ReadLine() + endOfLine);
                }
            }

            return lines;
        }

        /// <summary>
        /// Returns every line before the first one whose characters 3–6 equal endBootAddress, and
        /// leaves that line out. Any line read before a match must be at least 7 characters long,
        /// or Substring throws.
        /// </summary>
        public static IEnumerable<String> ExtractBootLines(string filePath, string endBootAddress)
        {
            List<String> lines = new List<string>();

            using (StreamReader sr = File.OpenText(filePath))
            {
                string s = string.Empty;

                while ((s = sr.ReadLine()) != null)
                {
                    if (s.Substring(3, 4) == endBootAddress)
                    {
                        break;
                    }

                    lines.Add(s + endOfLine);
                }
            }

            return lines;
        }

        /// <summary>
        /// Returns the first line, then the boundary line that BootLines excludes, then every line
        /// after it. Lines between the first line and the boundary are dropped. If no line matches,
        /// only the first line is returned.
        /// </summary>
        public static IEnumerable<String> ExtractApplicationLines(string filePath, string endBootAddress)
        {
            List<String> lines = new List<string>();

            using (StreamReader sr = File.OpenText(filePath))
            {
                string s = string.Empty;

                lines.Add(sr.ReadLine() + endOfLine);

                while ((s = sr.ReadLine()) != null)
                {
                    if (s.Substring(3, 4) == endBootAddress)
                    {
                        lines.Add(s + endOfLine);
                        break;
                    }
                }

                while ((s = sr.ReadLine()) != null)
                {
                    lines.Add(s + endOfLine);
                }
            }

            return lines;
        }



        /// <summary>
        /// Reads the fourth line and takes 4 hex characters from offset. The last pair becomes the
        /// major number and the first pair becomes the two-digit minor number. For example, "0501"
        /// gives major 0x01 and minor 0x05, which is "1.05".
        /// </summary>
        private static string ExtractVersion(string filePath, int offset)
        {
            String version = string.Empty;
            using (StreamReader sr = File.OpenText(filePath))
            {
                sr.ReadLine();
                sr.ReadLine();
                sr.ReadLine();
                String hexadecimalVersion = new string(sr.ReadLine().Skip(offset).Take(VersionLength).ToArray());

                byte quotient = GetByteFromHexadecimalString(hexadecimalVersion.Substring(2, 2));
                byte remainder = GetByteFromHexadecimalString(hexadecimalVersion.Substring(0, 2));
                version = quotient.ToString() + Dot + remainder.ToString("00");
            }

            return version;
        }

        /// <summary>
        /// Both helpers reject anything other than exactly two characters. byte.Parse then throws
        /// if those characters are not hex digits.
        /// </summary>
        private static char GetStringFromHexadecimalString(String hexadecimalString)
        {
            if (hexadecimalString.Length != 2)
            {
                throw new ArgumentOutOfRangeException("This function converts hexadecimal char array with only two chars into a string.");
            }

            return (char)byte.Parse(hexadecimalString, System.Globalization.NumberStyles.HexNumber);
        }

        private static byte GetByteFromHexadecimalString(string hexadecimalString)
        {
            if (hexadecimalString.Length != 2)
            {
                throw new ArgumentOutOfRangeException("This function converts hexadecimal char array with only two chars into a string.");
            }

            return byte.Parse(hexadecimalString, System.Globalization.NumberStyles.HexNumber);
        }
    }
}
