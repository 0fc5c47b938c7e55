using System;
using System.IO;
using System.Linq;

namespace TRANSPORTMANAGEMENTSOFTWARE.CLASS
{
    /// <summary>
    /// Processor and disk identifiers as far as the machine tells them (read from /proc and /sys,
    /// since System.Management does not work here). Both are upper-case and padded with '0' to at
    /// least 16 characters, as the callers take substrings of them.
    /// </summary>
    public static class HardwareInfo
    {
        static readonly string[] cpuKeys = { "cpu family", "model", "stepping", "CPU implementer", "CPU architecture", "CPU variant", "CPU part", "CPU revision" };

        /// <summary>
        /// The numeric identification fields of the first processor in /proc/cpuinfo, each
        /// written in hex, one after the other.
        /// </summary>
        public static string GetProcessorId()
        {
            string id = "";
            if (File.Exists("/proc/cpuinfo"))
            {
                foreach (string line in File.ReadLines("/proc/cpuinfo").TakeWhile(l => l.Trim().Length > 0))
                {
                    int colon = line.IndexOf(':');
                    if (colon < 0 || !cpuKeys.Contains(line.Substring(0, colon).Trim()))
                        continue;
                    string value = line.Substring(colon + 1).Trim();
                    long number;
                    if (value.StartsWith("0x"))
                        id += value.Substring(2);
                    else if (long.TryParse(value, out number))
                        id += number.ToString("X");
                }
            }
            return Pad(id);
        }

        /// <summary>
        /// The serial number of the first disk that reports one in /sys/block; failing that, the
        /// machine id.
        /// </summary>
        public static string GetHDDSerialNo()
        {
            string serial = "";
            if (Directory.Exists("/sys/block"))
            {
                foreach (string disk in Directory.GetDirectories("/sys/block").OrderBy(d => d))
                {
                    string name = Path.GetFileName(disk);
                    if (name.StartsWith("loop") || name.StartsWith("ram") || name.StartsWith("zram"))
                        continue;
                    foreach (string file in new[] { Path.Combine(disk, "device", "serial"), Path.Combine(disk, "serial") })
                    {
                        if (serial.Length == 0 && File.Exists(file))
                            serial = File.ReadAllText(file).Trim();
                    }
                    if (serial.Length > 0)
                        break;
                }
            }
            if (serial.Length == 0 && File.Exists("/etc/machine-id"))
                serial = File.ReadAllText("/etc/machine-id").Trim();
            return Pad(serial);
        }

        static string Pad(string id)
        {
            return id.ToUpperInvariant().PadRight(16, '0');
        }
    }
}
