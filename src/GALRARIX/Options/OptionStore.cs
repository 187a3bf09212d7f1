/*
 * Keeps named options in eight case-insensitive dictionaries, one per kind of value. Each Add
 * method seeds a name with its default, and the matching getter or indexer reads it back.
 * LoadFromRegistry then looks up each name already present in that kind's section under the
 * current user. A default is replaced only when the stored text can be read: numbers as invariant
 * integers, times as invariant TimeSpan text, and strings as any stored string. The Add and
 * KeyDisallow calls must therefore come before LoadFromRegistry, because names added later are
 * never looked up and keys disallowed later are not filtered.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using GALRARIX.LED;
using GALRARIX.Timing;
using Microsoft.Win32;

namespace GALRARIX.Options
{
    /// <summary>
    /// The option store of version 2, kept to read a version 2 installation's settings. Each
    /// value is added with its default; the registry holds them where VB's SaveSetting puts
    /// them, as text values under "Software\VB and VBA Program Settings\program\section", one
    /// section per type, so a key and a video may share a name. The registry is used directly
    /// because Mono's GetSetting answers "" for a value that is not stored.
    /// </summary>
    public class OptionStore
    {
        /// <summary>
        /// Each lookup path is this base, then the program name, then the section, joined by
        /// backslashes. For example, program "X" and section "Times" give "Software\VB and VBA
        /// Program Settings\X\Times".
        /// </summary>
        private const string REGISTRY_KEY_PATH_BASE = "Software\\VB and VBA Program Settings";

        /// <summary>
        /// Text, Pictures and Media all hold strings but are read from separate sections, so one
        /// name can carry a different value in each.
        /// </summary>
        private const string SECTION_KEYS = "Keys";
        private const string SECTION_COLORS = "Colors";
        private const string SECTION_TEXT = "Text";
        private const string SECTION_PICTURES = "Pictures";
        private const string SECTION_TIMES = "Times";
        private const string SECTION_CLOCK_DIRECTIONS = "ClockDirections";
        private const string SECTION_DIGIT_TYPES = "DigitTypes";
        private const string SECTION_MEDIA = "Media";

        /// <summary>
        /// Names match regardless of case, so "Start" and "start" are one option, and the second
        /// Add for such a name replaces the first default.
        /// </summary>
        private Dictionary<string, Keys> m_oKeys = new Dictionary<string, Keys>(StringComparer.OrdinalIgnoreCase);
        private Dictionary<string, Color> m_oColors = new Dictionary<string, Color>(StringComparer.OrdinalIgnoreCase);
        private Dictionary<string, string> m_oTexts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private Dictionary<string, string> m_oPictures = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private Dictionary<string, TimeSpan> m_oTimes = new Dictionary<string, TimeSpan>(StringComparer.OrdinalIgnoreCase);
        private Dictionary<string, TimeKeeper.CountDirectionEnum> m_oClockDirections = new Dictionary<string, TimeKeeper.CountDirectionEnum>(StringComparer.OrdinalIgnoreCase);
        private Dictionary<string, LEDTypeEnum> m_oDigitTypes = new Dictionary<string, LEDTypeEnum>(StringComparer.OrdinalIgnoreCase);
        private Dictionary<string, string> m_oMedia = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Only LoadFromRegistry checks this list; a default passed to KeyAdd is never checked
        /// against it.
        /// </summary>
        private List<Keys> m_oDisallowedKeys = new List<Keys>();

        public void KeyAdd(string Name, Keys DefaultValue, string Description)
        {
            // Assigning through the indexer means that adding a name twice keeps the last default
            // instead of throwing.
            m_oKeys[Name] = DefaultValue;
        }

        public void ColorAdd(string Name, Color DefaultValue, string Description)
        {
            m_oColors[Name] = DefaultValue;
        }

        public void TextAdd(string Name, string DefaultValue, string Description)
        {
            m_oTexts[Name] = DefaultValue;
        }

        public void PictureAdd(string Name, string DefaultValue, string Description)
        {
            m_oPictures[Name] = DefaultValue;
        }

        public void TimeAdd(string Name, TimeSpan DefaultValue, string Description)
        {
            m_oTimes[Name] = DefaultValue;
        }

        public void ClockDirectionAdd(string Name, TimeKeeper.CountDirectionEnum DefaultValue, string Description)
        {
            m_oClockDirections[Name] = DefaultValue;
        }

        public void DigitTypeAdd(string Name, LEDTypeEnum DefaultValue, string Description)
        {
            m_oDigitTypes[Name] = DefaultValue;
        }

        public void MediaAdd(string Name, string DefaultValue, string Description)
        {
            m_oMedia[Name] = DefaultValue;
        }

        /// <summary>
        /// A stored key on this list is not loaded; the option keeps its default.
        /// </summary>
        public void KeyDisallow(Keys TheKey)
        {
            // List.Contains finds a key added once or many times alike, so duplicates have no
            // effect.
            m_oDisallowedKeys.Add(TheKey);
        }

        /// <summary>
        /// Like the getters below, this throws KeyNotFoundException for a name that was never
        /// added.
        /// </summary>
        public Keys this[string Name]
        {
            get
            {
                return m_oKeys[Name];
            }
        }

        public Color get_Color(string Name)
        {
            return m_oColors[Name];
        }

        public string get_Text(string Name)
        {
            return m_oTexts[Name];
        }

        public string get_Picture(string Name)
        {
            return m_oPictures[Name];
        }

        public TimeSpan get_Time(string Name)
        {
            return m_oTimes[Name];
        }

        public TimeKeeper.CountDirectionEnum get_ClockDirection(string Name)
        {
            return m_oClockDirections[Name];
        }

        public LEDTypeEnum get_DigitType(string Name)
        {
            return m_oDigitTypes[Name];
        }

        public string get_Media(string Name)
        {
            return m_oMedia[Name];
        }

        /// <summary>
        /// Replaces only the values that are stored and readable; the others keep their defaults.
        /// </summary>
        public void LoadFromRegistry(string ProgramName)
        {
            int Number;
            TimeSpan Time;
            // The names are copied first because the loop writes back into the same dictionary it
            // would otherwise be enumerating.
            foreach (string Name in new List<string>(m_oKeys.Keys))
            {
                // The stored integer is cast to Keys; for example, "65" gives Keys.A. If that key
                // is on the disallowed list, the default stays.
                if (TryGetNumber(ProgramName, SECTION_KEYS, Name, out Number) && !m_oDisallowedKeys.Contains((Keys)Number))
                {
                    m_oKeys[Name] = (Keys)Number;
                }
            }
            foreach (string Name in new List<string>(m_oColors.Keys))
            {
                if (TryGetNumber(ProgramName, SECTION_COLORS, Name, out Number))
                {
                    // The number is the packed 32-bit ARGB value with alpha in the top byte. So
                    // "-16777216" (0xFF000000) gives opaque black, while "255" gives blue with
                    // alpha 0.
                    m_oColors[Name] = Color.FromArgb(Number);
                }
            }
            foreach (string Name in new List<string>(m_oTimes.Keys))
            {
                // A missing value comes back as null, which fails TryParse, so the default stays.
                // For example, a stored "01:30:00" becomes one hour and thirty minutes.
                if (TimeSpan.TryParse(GetStored(ProgramName, SECTION_TIMES, Name), CultureInfo.InvariantCulture, out Time))
                {
                    m_oTimes[Name] = Time;
                }
            }
            foreach (string Name in new List<string>(m_oClockDirections.Keys))
            {
                if (TryGetNumber(ProgramName, SECTION_CLOCK_DIRECTIONS, Name, out Number))
                {
                    m_oClockDirections[Name] = (TimeKeeper.CountDirectionEnum)Number;
                }
            }
            foreach (string Name in new List<string>(m_oDigitTypes.Keys))
            {
                if (TryGetNumber(ProgramName, SECTION_DIGIT_TYPES, Name, out Number))
                {
                    m_oDigitTypes[Name] = (LEDTypeEnum)Number;
                }
            }
            // Strings need no parse step, so one helper serves all three string sections.
            LoadTexts(ProgramName, SECTION_TEXT, m_oTexts);
            LoadTexts(ProgramName, SECTION_PICTURES, m_oPictures);
            LoadTexts(ProgramName, SECTION_MEDIA, m_oMedia);
        }

        private static void LoadTexts(string ProgramName, string Section, Dictionary<string, string> Texts)
        {
            foreach (string Name in new List<string>(Texts.Keys))
            {
                string Stored = GetStored(ProgramName, Section, Name);
                // Only null, meaning not stored or not a string value, is skipped. A stored empty
                // string is a stored value and replaces the default.
                if (Stored is object)
                {
                    Texts[Name] = Stored;
                }
            }
        }

        private static bool TryGetNumber(string ProgramName, string Section, string Name, out int Number)
        {
            // NumberStyles.Integer allows surrounding white space and a leading sign. Null or
            // non-numeric text returns false with Number set to 0, which the callers ignore.
            return int.TryParse(GetStored(ProgramName, Section, Name), NumberStyles.Integer, CultureInfo.InvariantCulture, out Number);
        }

        /// <summary>
        /// Null when the value is not stored.
        /// </summary>
        private static string GetStored(string ProgramName, string Section, string Name)
        {
            // The section key is opened read-only for every single value and disposed right away.
            // A missing section gives a null key, hence the ?. operator. A value stored as a
            // non-string kind, such as a DWORD, also yields null through "as string".
            using (RegistryKey SectionKey = Registry.CurrentUser.OpenSubKey(REGISTRY_KEY_PATH_BASE + "\\" + ProgramName + "\\" + Section))
            {
                return SectionKey?.GetValue(Name) as string;
            }
        }
    }
}
