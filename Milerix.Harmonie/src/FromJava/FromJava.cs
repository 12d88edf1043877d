/*
 * Parses Linux /proc text files into fields. On each Refresh, AbstractProcReader opens the file
 * and hands it to the subclass's ProcessReader, which picks lines by prefix and extracts values
 * with a regex. CpuInfo and MemInfo each keep a prefix table whose order fixes the order of the
 * returned lines. Their fields fall back to defaults (-1 or empty text) when a line or match is
 * missing.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;

namespace Milerix.Harmonie.FromJava
{
    public abstract class AbstractProcReader
    {
        private string file;
        public AbstractProcReader(String filename)
        {
            // Existence is checked only here, so construction throws ArgumentException when the
            // file is absent.
            this.file = Path.Combine("/proc", filename);

            if (!File.Exists(this.file))
            {
                throw new ArgumentException(this.file + " n'existe pas");
            }
        }

        public void Refresh()
        {
            // A new reader per call re-reads the file from the start; finally closes it even if
            // parsing throws.
            StreamReader r = new StreamReader(file);
            try
            {
                ProcessReader(r);
            }
            finally
            {
                r.Close();
            }
        }

        protected abstract void ProcessReader(StreamReader r);

        /// <summary>
        /// Case-sensitive match that returns the first line starting with prefix, or null at end of
        /// file.
        /// </summary>
        protected String Read(StreamReader r, String prefix)
        {
            String line;
            do
            {
                line = r.ReadLine(); // could be null
                if (line == null)
                    return null;
            } while (!line.StartsWith(prefix)); // may be "" -> returns anything

            return line;
        }

        protected String[] Read(StreamReader r, String[] prefixes)
        {
            String[] lines = new String[prefixes.Length];
            int remaining = lines.Length;
            String line;
            // Each line goes to the first still-empty prefix it starts with, ignoring case, so
            // only the first occurrence of a prefix is kept. Reading stops at end of file or once
            // every prefix is filled; unmatched slots stay null.
            while ((line = r.ReadLine()) != null && remaining > 0)
            {
                // il faut trouver quelle ligne matche avec quel prefixe
                for (int i = 0; i < prefixes.Length; i++)
                {
                    if (lines[i] == null && line.StartsWith(prefixes[i], StringComparison.OrdinalIgnoreCase))
                    {
                        lines[i] = line;
                        remaining--;
                        break;
                    }
                }
            }

            return lines;
        }

        protected long getValue(String line, Regex extractor, long defaultVal)
        {
            // A null line or failed match yields defaultVal; otherwise Int64.Parse of the captured
            // text.
            String value = getValue(line, extractor, null);
            if (value != null)
                return Int64.Parse(value);
            return defaultVal;
        }

        protected double getValue(String line, Regex extractor, double defaultVal)
        {
            String value = getValue(line, extractor, null);
            // The en-US culture makes "." the decimal separator whatever the device language.
            if (value != null)
                return double.Parse(value, NumberStyles.Any, new CultureInfo("en-US"));
            return defaultVal;
        }

        protected String getValue(String line, Regex extractor, String defaultVal)
        {
            if (line == null)
                return defaultVal;
            Match m = extractor.Match(line);
            if (!m.Success)
                return defaultVal;
            return m.Groups[1].Value;
        }
    }

    public class CpuInfo : AbstractProcReader
    {
        /// <summary>
        /// Captures everything after the first colon and any spaces, so "BogoMIPS : 38.40" yields
        /// "38.40".
        /// </summary>
        private static Regex valueExtractor =
        new Regex("^[^:]+: *(.+)$");

        private static String[] prefixes = new String[]
        {
            "Processor",		// x86, ARM
			"BogoMIPS",		// x86,ARM v6, PPC
		};

        public String processor;
        public double bogoMIPS;

        public CpuInfo() : base("cpuinfo")
        {
        }

        protected override void ProcessReader(StreamReader r)
        {
            String[] lines = Read(r, CpuInfo.prefixes);

            // lines follows the order of prefixes, so these i++ reads must keep that order.
            int i = 0;
            this.processor = getValue(lines[i++], CpuInfo.valueExtractor, string.Empty);
            this.bogoMIPS = getValue(lines[i++], CpuInfo.valueExtractor, -1d);
        }
    }

    public class MemInfo : AbstractProcReader
    {
        /// <summary>
        /// Captures the digits after the colon when a space follows them, as in "MemTotal:  255908
        /// kB".
        /// </summary>
        private static Regex valueExtractor =
        new Regex("^[^:]*: *(\\d+) .*");

        private static String[] prefixes = new String[]
        {
            "MemTotal:",		// x86, arm
			"MemFree:",		// x86, arm
			"Buffers:",		// x86, arm
			"Cached:",		// x86, arm
			"VmallocTotal:",	// x86, arm
			"VmallocUsed:",		// x86, arm
		};

        public long memTotal;
        public long memFree;
        public long buffers;
        public long cached;
        public long vmallocTotal;
        public long vmallocUsed;

        public MemInfo() : base("meminfo")
        {
        }

        protected override void ProcessReader(StreamReader r)
        {
            //MemTotal:         255908 kB
            //MemFree:           84468 kB
            //Buffers:            7352 kB
            //Cached:            69336 kB
            //SwapCached:            0 kB
            //Active:            90968 kB
            //Inactive:          43024 kB
            //HighTotal:             0 kB
            //HighFree:              0 kB
            //LowTotal:         255908 kB
            //LowFree:           84468 kB
            //SwapTotal:             0 kB
            //SwapFree:              0 kB
            //Dirty:               140 kB
            //Writeback:             0 kB
            //Mapped:            45036 kB
            //Slab:              14416 kB
            //Committed_AS:     118680 kB
            //PageTables:         1008 kB
            //VmallocTotal:     517076 kB
            //VmallocUsed:       29460 kB
            //VmallocChunk:     487436 kB

            String[] lines = Read(r, MemInfo.prefixes);

            int i = 0;
            // Values are read in kB and stored in bytes: 255908 becomes 262049792. A missing line
            // gives -1 * 1024 = -1024.
            this.memTotal = getValue(lines[i++], MemInfo.valueExtractor, -1) * 1024L;
            this.memFree = getValue(lines[i++], MemInfo.valueExtractor, -1) * 1024L;
            this.buffers = getValue(lines[i++], MemInfo.valueExtractor, -1) * 1024L;
            this.cached = getValue(lines[i++], MemInfo.valueExtractor, -1) * 1024L;
            this.vmallocTotal = getValue(lines[i++], MemInfo.valueExtractor, -1) * 1024L;
            this.vmallocUsed = getValue(lines[i++], MemInfo.valueExtractor, -1) * 1024L;
        }
    }
}
