using System;
using System.Windows.Forms;

namespace BELVOVEX.NET {
    /// <summary>
    /// The time-zone list of the project settings (the older OptionsForm's list). Each entry
    /// carries its offset as CustomDateTime.GetGMTstringFromSrting reads it.
    /// </summary>
    public static class TimeZone {
        /// <summary>
        /// SelectedTimeZone takes the first match in this order, so an offset shared by several
        /// entries picks the earliest, e.g. -06:00 gives Central America and +01:00 gives
        /// Amsterdam.
        /// </summary>
        static readonly string[] timeZones = {
            "(GMT-01:00) Azores",
            "(GMT-01:00) Cape Verde Is.",
            "(GMT-02:00) Mid-Atlantic",
            "(GMT-03:00) Brasilia",
            "(GMT-03:00) Buenos Aires, Georgetown",
            "(GMT-03:00) Greenland",
            "(GMT-03:30) Newfoundland",
            "(GMT-04:00) Atlantic Time (Canada)",
            "(GMT-04:00) Caracas, La Paz",
            "(GMT-04:00) Santiago",
            "(GMT-05:00) Bogota, Lima, Quito",
            "(GMT-05:00) Estern Time (US & Canada)",
            "(GMT-05:00) India (East)",
            "(GMT-06:00) Central America",
            "(GMT-06:00) Central Time (US & Canada)",
            "(GMT-06:00) Guadalajara, Mexico City, Monterrey",
            "(GMT-06:00) Saskatchewan",
            "(GMT-07:00) Arizona",
            "(GMT-07:00) Chihuahua, La Paz, Mazatlan",
            "(GMT-07:00) Mountain Time (US & Canada)",
            "(GMT-08:00) Pacific Time (US & Canada); Tijuana",
            "(GMT-09:00) Alaska",
            "(GMT-10:00) Hawaii",
            "(GMT-11:00) Midway Island, Samoa",
            "(GMT-12:00) Internarional Date Line West",
            "(GMT) Casblanca, Monrovia",
            "(GMT) Greenwich Mean Time: Dublin, Edinburgh, Lisbon, London",
            "(GMT+01:00) Amsterdam, Berlin, Rome, Stockholm, Vienna",
            "(GMT+01:00) Belgrade, Bratislava, Budapest, Ljubljana, Prague",
            "(GMT+01:00) Brussels, Copenhagen, Madrid, Paris",
            "(GMT+01:00) Sarajevo, Skopje, Warsaw, Zagreb",
            "(GMT+01:00) West Central Africa",
            "(GMT+02:00) Athens, Beirut, Minsk, Istanbul",
            "(GMT+02:00) Bucharest",
            "(GMT+02:00) Cairo",
            "(GMT+02:00) Harare, Pretoria",
            "(GMT+02:00) Helsinki, Kyiv, Riga, Sofia, Tallinn, Vilnius",
            "(GMT+02:00) Jerusalem",
            "(GMT+03:00) Baghdad",
            "(GMT+03:00) Kuwait, Riyadh",
            "(GMT+03:00) Moscow, St. Petersburg, Volgograd",
            "(GMT+03:00) Nairobi",
            "(GMT+03:30) Tehran",
            "(GMT+04:00) Abu Dabi, Muscat",
            "(GMT+04:00) Yerevan, Tbilisi, Baku",
            "(GMT+04:30) Kabul",
            "(GMT+05:00) Ekaterinburg",
            "(GMT+05:00) Islamabad, Karachi, Tashkent",
            "(GMT+05:30) Chennai, Kolkata, Mumbai, New Delhi",
            "(GMT+05:45) Kathmandu",
            "(GMT+06:00) Almaty, Novosibirsk",
            "(GMT+06:00) Astana, Dhaka",
            "(GMT+06:00) Sri Jayawardenepura",
            "(GMT+06:30) Rangoon",
            "(GMT+07:00) Bangkok, Hanoi, Jakarta",
            "(GMT+07:00) Krasnoyarsk",
            "(GMT+08:00) Beijing, Chongqing, Hong Kong, Urumqi",
            "(GMT+08:00) Irkutsk, Ulaan Bataar",
            "(GMT+08:00) Kuala Lumpur, Singapore",
            "(GMT+08:00) Perth",
            "(GMT+08:00) Taipei",
            "(GMT+09:00) Osaka, Sapporo, Tokyo",
            "(GMT+09:00) Seoul",
            "(GMT+09:00) Yakutsk",
            "(GMT+09:30) Adelaide",
            "(GMT+09:30) Darwin",
            "(GMT+10:00) Brisbane",
            "(GMT+10:00) Canberra, Melbourne, Sydney",
            "(GMT+10:00) Guam, Prot Moresby",
            "(GMT+10:00) Habart",
            "(GMT+10:00) Vladivostok",
            "(GMT+11:00) Magadan, Solomon Is., New Caledonia",
            "(GMT+12:00) Auckland, Wellington",
            "(GMT+12:00) Fiji, Kamchatka, Marshall Is.",
            "(GMT+13:00) Nuku'alofa"
        };

        /// <summary>
        /// The first entry whose offset is this machine's standard offset, else Greenwich.
        /// </summary>
        public static string SelectedTimeZone {
            get {
                // BaseUtcOffset leaves out daylight saving, so the chosen entry does not change
                // with the season.
                TimeSpan offset = TimeZoneInfo.Local.BaseUtcOffset;
                // The hh and mm parts carry no sign, so it is added in front. Minus 5 hours gives
                // -05:00 and 5 hours 30 minutes gives +05:30.
                string gmt = (offset < TimeSpan.Zero ? "-" : "+") + offset.ToString("hh\\:mm");
                foreach (string zone in timeZones) {
                    // A zero offset never matches here and always falls through to the Greenwich
                    // entry, as does an offset no entry carries, e.g. +08:45.
                    if (gmt != "+00:00" && CustomDateTime.GetGMTstringFromSrting(zone) == gmt) {
                        return zone;
                    }
                }
                // Identical to an array entry, so the result is always one of the items
                // InitializeTimeZoneList adds.
                return "(GMT) Greenwich Mean Time: Dublin, Edinburgh, Lisbon, London";
            }
        }

        /// <summary>
        /// Clears first so repeated calls do not duplicate items. Items keep array order.
        /// </summary>
        public static void InitializeTimeZoneList(ComboBox cb) {
            cb.Items.Clear();
            cb.Items.AddRange(timeZones);
        }
    }
}
