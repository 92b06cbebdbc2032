/*
 * Checks the IniFile rules against a real temporary file. A missing file, section or key reads as
 * empty, and section and key names match with case and surrounding spaces ignored. A write
 * replaces a key in place, inserts a new key after the section's last entry, or appends a new
 * section at the end, and leaves every other line alone.
 */
using System;
using System.IO;
using Ini;
using Xunit;

namespace MGD3Config.Tests
{
    // The rules of reading and writing the game's ini file
    public class IniFileTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates an empty file, so each test starts from an existing empty file,
        /// which Dispose deletes afterwards.
        /// </summary>
        private String path = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(path);
        }

        [Fact]
        public void ReadsEmptyWhenFileSectionOrKeyIsMissing()
        {
            File.Delete(path);
            Assert.Equal(String.Empty, new IniFile(path).IniReadValue("Options", "Windowed"));
            File.WriteAllText(path, "[Other]\nWindowed=1\n[Options]\nBackgroundMode=2\n");
            IniFile ini = new IniFile(path);
            Assert.Equal(String.Empty, ini.IniReadValue("Missing", "Windowed"));
            // Windowed exists only under [Other], so the lookup does not reach past the Options
            // section.
            Assert.Equal(String.Empty, ini.IniReadValue("Options", "Windowed"));
        }

        [Fact]
        public void MatchesIgnoringCaseAndSpaces()
        {
            File.WriteAllText(path, "[ options ]\n  windowed  =  1  \n");
            IniFile ini = new IniFile(path);
            Assert.Equal("1", ini.IniReadValue("Options", "Windowed"));
            ini.IniWriteValue("OPTIONS", "WINDOWED", "0");
            // The header keeps its spelling, but the key line is rewritten with the caller's key
            // casing and no spaces.
            Assert.Equal(new String[] { "[ options ]", "WINDOWED=0" }, File.ReadAllLines(path));
        }

        [Fact]
        public void WritesInPlaceAndKeepsOtherLines()
        {
            File.WriteAllText(path, "; settings\n[Options]\nWindowed=1\nBackgroundMode=2\n\n[Other]\nWindowed=5\n");
            IniFile ini = new IniFile(path);
            ini.IniWriteValue("Options", "Windowed", "0");
            // The new key goes after BackgroundMode, the section's last non-blank entry, so it
            // lands before the blank line that separates the sections.
            ini.IniWriteValue("Options", "VideoRenderers", "d3d,opengl");
            ini.IniWriteValue("Sound", "Volume", "8");
            Assert.Equal(new String[] { "; settings", "[Options]", "Windowed=0", "BackgroundMode=2", "VideoRenderers=d3d,opengl", "",
                "[Other]", "Windowed=5", "[Sound]", "Volume=8" }, File.ReadAllLines(path));
            Assert.Equal("0", ini.IniReadValue("Options", "Windowed"));
            // Each section keeps its own Windowed value.
            Assert.Equal("5", ini.IniReadValue("Other", "Windowed"));
        }
    }
}
