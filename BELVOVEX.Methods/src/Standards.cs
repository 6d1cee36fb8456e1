/*
 * Builds three static lookup tables that map display labels to short codes for currencies,
 * countries and languages, and fills a WinForms ComboBox or ListView with those labels. Each
 * Initialize method creates a fresh dictionary, adds the label and code pairs, clears the given
 * control and then adds the dictionary's keys as its items. Because of this, the control shows
 * exactly the labels that the matching Get method accepts. The Get methods turn a label such as
 * "Euro (EUR)" back into its code, and they return the argument unchanged when it is not a known
 * label. The tables are static and shared by every caller. So the matching Initialize method has
 * to run before its Get method, and the most recent Initialize call decides what a table holds.
 */
using System.Windows.Forms;
using System.Collections.Generic;

namespace BELVOVEX.Methods
{
    /// <summary>
    /// Holds only static state and static methods, so an instance from the empty public constructor
    /// carries no data of its own. The three private dictionaries start as null, and each is
    /// created by exactly one Initialize method. Keys are the labels shown in controls and values
    /// are the codes. Both are compared with the default string comparer, which is ordinal and
    /// case-sensitive.
    /// </summary>
    public class Standards
    {
        /// <summary>
        /// ISO 4217 standard is prepared by TC68 – Financial Services, Subcommittee
        /// SC 5, Reference data for financial services. The code list includes three
        /// letter and three digit codes for all major national currencies, base
        /// metals and precious metals.
        /// </summary>
        private static Dictionary<string, string> m_ISO4217 = null;

        /// <summary>
        /// ISO 3166 standard is published by the International Organization for 
        /// Standardization and defines codes for the names of countries to minimize 
        /// confusion in international relations, trade, government administration 
        /// and transport.
        /// </summary>
        private static Dictionary<string, string> m_ISO3166 = null;

        /// <summary>
        /// ISO 639-2 is the second part of the ISO 639 standard, which deals with 
        /// representation of name of languages.
        /// </summary>
        private static Dictionary<string, string> m_ISO6392 = null;


        /// <summary>
        /// Default constructor of class Standards.
        /// </summary>
        public Standards()
        {
        }


        /// <summary>
        /// Initialize codes from ISO 4217.
        /// </summary>
        /// <param name="comboBox"></param>
        public static void InitializeISO4217ComboBox(ComboBox comboBox)
        {
            // Holds each label on its way into the combo box. It is only assigned inside the loop
            // below, so its starting null is never added.
            string item = null;

            // A new dictionary replaces any earlier one on every call, so calling this method
            // twice never adds the same key twice. The previous table is dropped and the combo box
            // is rebuilt from the new one. The field is replaced before the adds run, so if an add
            // below threw, GetISO4217Value would see a partly filled table.
            m_ISO4217 = new Dictionary<string,string>();
            // The key is the full label and the value is the code it ends with, so
            // GetISO4217Value("United Arab Emirates dirham (AED)") returns "AED". The match is on
            // the whole label, character for character. Because of that, "AED" alone or "united
            // arab emirates dirham (AED)" is not found and comes back unchanged.
            m_ISO4217.Add("United Arab Emirates dirham (AED)", "AED");
            m_ISO4217.Add("Afghan afghani (AFN)", "AFN");
            m_ISO4217.Add("Albanian lek (ALL)", "ALL");
            m_ISO4217.Add("Armenian dram (AMD)", "AMD");
            m_ISO4217.Add("Netherlands Antillean guilder (ANG)", "ANG");
            m_ISO4217.Add("Angolan kwanza (AOA)", "AOA");
            m_ISO4217.Add("Argentine peso (ARS)", "ARS");
            m_ISO4217.Add("Australian dollar (AUD)", "AUD");
            m_ISO4217.Add("Aruban florin (AWG)", "AWG");
            m_ISO4217.Add("Azerbaijani manat (AZN)", "AZN");
            m_ISO4217.Add("Bosnia and Herzegovina convertible mark (BAM)", "BAM");
            m_ISO4217.Add("Barbados dollar (BBD)", "BBD");
            m_ISO4217.Add("Bangladeshi taka (BDT)", "BDT");
            m_ISO4217.Add("Bulgarian lev (BGN)", "BGN");
            m_ISO4217.Add("Bahraini dinar (BHD)", "BHD");
            m_ISO4217.Add("Burundian franc (BIF)", "BIF");
            // Labels may hold more than one pair of parentheses. Nothing here parses them, because
            // the code is stored separately as the value. The extra text only matters in that a
            // lookup must reproduce it exactly.
            m_ISO4217.Add("Bermudian dollar (customarily known as Bermuda dollar) (BMD)", "BMD");
            m_ISO4217.Add("Brunei dollar (BND)", "BND");
            m_ISO4217.Add("Boliviano (BOB)", "BOB");
            m_ISO4217.Add("Bolivian Mvdol (funds code) (BOV)", "BOV");
            m_ISO4217.Add("Brazilian real (BRL)", "BRL");
            m_ISO4217.Add("Bahamian dollar (BSD)", "BSD");
            m_ISO4217.Add("Bhutanese ngultrum (BTN)", "BTN");
            m_ISO4217.Add("Botswana pula (BWP)", "BWP");
            m_ISO4217.Add("Belarusian ruble (BYR)", "BYR");
            m_ISO4217.Add("Belize dollar (BZD)", "BZD");
            m_ISO4217.Add("Canadian dollar (CAD)", "CAD");
            m_ISO4217.Add("Congolese franc (CDF)", "CDF");
            // This label and the one two lines down share the same name text and differ only in
            // the code in parentheses, which keeps them distinct keys. Dictionary.Add throws
            // ArgumentException when a key is already present. So any new entry needs a label not
            // used above; otherwise the method stops at that line, before the combo box is cleared
            // or filled.
            m_ISO4217.Add("WIR Bank (complementary currency) (CHE)", "CHE");
            m_ISO4217.Add("Swiss franc (CHF)", "CHF");
            // Because the key includes the code, this entry does not collide with the CHE line. If
            // the code were dropped from both labels, this Add would throw.
            m_ISO4217.Add("WIR Bank (complementary currency) (CHW)", "CHW");
            m_ISO4217.Add("Unidad de Fomento (funds code) (CLF)", "CLF");
            m_ISO4217.Add("Chilean peso (CLP)", "CLP");
            m_ISO4217.Add("Chinese yuan (CNY)", "CNY");
            m_ISO4217.Add("Colombian peso (COP)", "COP");
            m_ISO4217.Add("Unidad de Valor Real (COU)", "COU");
            m_ISO4217.Add("Costa Rican colon (CRC)", "CRC");
            m_ISO4217.Add("Cuban convertible peso (CUC)", "CUC");
            m_ISO4217.Add("Cuban peso (CUP)", "CUP");
            m_ISO4217.Add("Cape Verde escudo (CVE)", "CVE");
            m_ISO4217.Add("Czech koruna (CZK)", "CZK");
            m_ISO4217.Add("Djiboutian franc (DJF)", "DJF");
            m_ISO4217.Add("Danish krone (DKK)", "DKK");
            m_ISO4217.Add("Dominican peso (DOP)", "DOP");
            m_ISO4217.Add("Algerian dinar (DZD)", "DZD");
            m_ISO4217.Add("Estonian kroon (EEK)", "EEK");
            m_ISO4217.Add("Egyptian pound (EGP)", "EGP");
            m_ISO4217.Add("Eritrean nakfa (ERN)", "ERN");
            m_ISO4217.Add("Ethiopian birr (ETB)", "ETB");
            // When a user picks this row, the combo box shows "Euro (EUR)", and passing that text
            // to GetISO4217Value returns "EUR". Passing the bare "EUR" also yields "EUR", but
            // through the fallback path, because the bare code is not a key.
            m_ISO4217.Add("Euro (EUR)", "EUR");
            m_ISO4217.Add("Fiji dollar (FJD)", "FJD");
            m_ISO4217.Add("Falkland Islands pound (FKP)", "FKP");
            m_ISO4217.Add("Pound sterling (GBP)", "GBP");
            m_ISO4217.Add("Georgian lari (GEL)", "GEL");
            m_ISO4217.Add("Ghanaian cedi (GHS)", "GHS");
            m_ISO4217.Add("Gibraltar pound (GIP)", "GIP");
            m_ISO4217.Add("Gambian dalasi (GMD)", "GMD");
            m_ISO4217.Add("Guinean franc (GNF)", "GNF");
            m_ISO4217.Add("Guatemalan quetzal (GTQ)", "GTQ");
            m_ISO4217.Add("Guyanese dollar (GYD)", "GYD");
            m_ISO4217.Add("Hong Kong dollar (HKD)", "HKD");
            m_ISO4217.Add("Honduran lempira (HNL)", "HNL");
            m_ISO4217.Add("Croatian kuna (HRK)", "HRK");
            m_ISO4217.Add("Haitian gourde (HTG)", "HTG");
            m_ISO4217.Add("Hungarian forint (HUF)", "HUF");
            m_ISO4217.Add("Indonesian rupiah (IDR)", "IDR");
            m_ISO4217.Add("Israeli new sheqel (ILS)", "ILS");
            m_ISO4217.Add("Indian rupee (INR)", "INR");
            m_ISO4217.Add("Iraqi dinar (IQD)", "IQD");
            m_ISO4217.Add("Iranian rial (IRR)", "IRR");
            // Labels can contain letters outside ASCII, such as the accented o here. Under ordinal
            // comparison, a label typed with a differently encoded form of the same letter will
            // not match and is returned unchanged.
            m_ISO4217.Add("Icelandic króna (ISK)", "ISK");
            m_ISO4217.Add("Jamaican dollar (JMD)", "JMD");
            m_ISO4217.Add("Jordanian dinar (JOD)", "JOD");
            m_ISO4217.Add("Japanese yen (JPY)", "JPY");
            m_ISO4217.Add("Kenyan shilling (KES)", "KES");
            m_ISO4217.Add("Kyrgyzstani som (KGS)", "KGS");
            m_ISO4217.Add("Cambodian riel (KHR)", "KHR");
            m_ISO4217.Add("Comoro franc (KMF)", "KMF");
            m_ISO4217.Add("North Korean won (KPW)", "KPW");
            m_ISO4217.Add("South Korean won (KRW)", "KRW");
            m_ISO4217.Add("Kuwaiti dinar (KWD)", "KWD");
            m_ISO4217.Add("Cayman Islands dollar (KYD)", "KYD");
            m_ISO4217.Add("Kazakhstani tenge (KZT)", "KZT");
            m_ISO4217.Add("Lao kip (LAK)", "LAK");
            m_ISO4217.Add("Lebanese pound (LBP)", "LBP");
            m_ISO4217.Add("Sri Lanka rupee (LKR)", "LKR");
            m_ISO4217.Add("Liberian dollar (LRD)", "LRD");
            m_ISO4217.Add("Lesotho loti (LSL)", "LSL");
            m_ISO4217.Add("Lithuanian litas (LTL)", "LTL");
            m_ISO4217.Add("Latvian lats (LVL)", "LVL");
            m_ISO4217.Add("Libyan dinar (LYD)", "LYD");
            m_ISO4217.Add("Moroccan dirham (MAD)", "MAD");
            m_ISO4217.Add("Moldovan leu (MDL)", "MDL");
            m_ISO4217.Add("Malagasy ariary (MGA)", "MGA");
            m_ISO4217.Add("Macedonian denar (MKD)", "MKD");
            m_ISO4217.Add("Myanma kyat (MMK)", "MMK");
            m_ISO4217.Add("Mongolian tugrik (MNT)", "MNT");
            m_ISO4217.Add("Macanese pataca (MOP)", "MOP");
            m_ISO4217.Add("Mauritanian ouguiya (MRO)", "MRO");
            m_ISO4217.Add("Mauritian rupee (MUR)", "MUR");
            m_ISO4217.Add("Maldivian rufiyaa (MVR)", "MVR");
            m_ISO4217.Add("Malawian kwacha (MWK)", "MWK");
            m_ISO4217.Add("Mexican peso (MXN)", "MXN");
            // The inner "(UDI)" is only part of the label text. This label returns "MXV", the
            // stored value.
            m_ISO4217.Add("Mexican Unidad de Inversion (UDI) (funds code) (MXV)", "MXV");
            m_ISO4217.Add("Malaysian ringgit (MYR)", "MYR");
            m_ISO4217.Add("Mozambican metical (MZN)", "MZN");
            m_ISO4217.Add("Namibian dollar (NAD)", "NAD");
            m_ISO4217.Add("Nigerian naira (NGN)", "NGN");
            m_ISO4217.Add("Cordoba oro (NIO)", "NIO");
            m_ISO4217.Add("Norwegian krone (NOK)", "NOK");
            m_ISO4217.Add("Nepalese rupee (NPR)", "NPR");
            m_ISO4217.Add("New Zealand dollar (NZD)", "NZD");
            m_ISO4217.Add("Omani rial (OMR)", "OMR");
            m_ISO4217.Add("Panamanian balboa (PAB)", "PAB");
            m_ISO4217.Add("Peruvian nuevo sol (PEN)", "PEN");
            m_ISO4217.Add("Papua New Guinean kina (PGK)", "PGK");
            m_ISO4217.Add("Philippine peso (PHP)", "PHP");
            m_ISO4217.Add("Pakistani rupee (PKR)", "PKR");
            m_ISO4217.Add("Polish złoty (PLN)", "PLN");
            m_ISO4217.Add("Paraguayan guaraní (PYG)", "PYG");
            m_ISO4217.Add("Qatari rial (QAR)", "QAR");
            m_ISO4217.Add("Romanian new leu (RON)", "RON");
            m_ISO4217.Add("Serbian dinar (RSD)", "RSD");
            m_ISO4217.Add("Russian rouble (RUB)", "RUB");
            m_ISO4217.Add("Rwandan franc (RWF)", "RWF");
            m_ISO4217.Add("Saudi riyal (SAR)", "SAR");
            m_ISO4217.Add("Solomon Islands dollar (SBD)", "SBD");
            m_ISO4217.Add("Seychelles rupee (SCR)", "SCR");
            m_ISO4217.Add("Sudanese pound (SDG)", "SDG");
            m_ISO4217.Add("Swedish krona/kronor (SEK)", "SEK");
            m_ISO4217.Add("Singapore dollar (SGD)", "SGD");
            m_ISO4217.Add("Saint Helena pound (SHP)", "SHP");
            m_ISO4217.Add("Sierra Leonean leone (SLL)", "SLL");
            m_ISO4217.Add("Somali shilling (SOS)", "SOS");
            m_ISO4217.Add("Surinamese dollar (SRD)", "SRD");
            // Several accented letters sit inside this key, and each must be matched exactly for
            // GetISO4217Value to return "STD" instead of echoing the input.
            m_ISO4217.Add("São Tomé and Príncipe dobra (STD)", "STD");
            m_ISO4217.Add("Syrian pound (SYP)", "SYP");
            m_ISO4217.Add("Lilangeni (SZL)", "SZL");
            m_ISO4217.Add("Thai baht (THB)", "THB");
            m_ISO4217.Add("Tajikistani somoni (TJS)", "TJS");
            m_ISO4217.Add("Turkmenistani manat (TMT)", "TMT");
            m_ISO4217.Add("Tunisian dinar (TND)", "TND");
            m_ISO4217.Add("Tongan paʻanga (TOP)", "TOP");
            m_ISO4217.Add("Turkish lira (TRY)", "TRY");
            m_ISO4217.Add("Trinidad and Tobago dollar (TTD)", "TTD");
            m_ISO4217.Add("New Taiwan dollar (TWD)", "TWD");
            m_ISO4217.Add("Tanzanian shilling (TZS)", "TZS");
            m_ISO4217.Add("Ukrainian hryvnia (UAH)", "UAH");
            m_ISO4217.Add("Ugandan shilling (UGX)", "UGX");
            m_ISO4217.Add("United States dollar (USD)", "USD");
            m_ISO4217.Add("United States dollar (next day) (funds code) (USN)", "USN");
            m_ISO4217.Add("Uruguayan peso (UYU)", "UYU");
            m_ISO4217.Add("Uzbekistan som (UZS)", "UZS");
            m_ISO4217.Add("Venezuelan bolívar fuerte (VEF)", "VEF");
            m_ISO4217.Add("Vietnamese đồng (VND)", "VND");
            m_ISO4217.Add("Vanuatu vatu (VUV)", "VUV");
            m_ISO4217.Add("Samoan tala (WST)", "WST");
            m_ISO4217.Add("CFA franc BEAC (XAF)", "XAF");
            // Precious metal units sit in the same table as currencies and are handled no
            // differently. The combo box lists them among the currency labels.
            m_ISO4217.Add("Silver (one troy ounce) (XAG)", "XAG");
            m_ISO4217.Add("Gold (one troy ounce) (XAU)", "XAU");
            m_ISO4217.Add("European Composite Unit (EURCO) (bond market unit) (XBA)", "XBA");
            m_ISO4217.Add("European Monetary Unit (E.M.U.-6) (bond market unit) (XBB)", "XBB");
            m_ISO4217.Add("European Unit of Account 9 (E.U.A.-9) (bond market unit) (XBC)", "XBC");
            m_ISO4217.Add("European Unit of Account 17 (E.U.A.-17) (bond market unit) (XBD)", "XBD");
            m_ISO4217.Add("East Caribbean dollar (XCD)", "XCD");
            m_ISO4217.Add("Special Drawing Rights (XDR)", "XDR");
            m_ISO4217.Add("UIC franc (special settlement currency) (XFU)", "XFU");
            m_ISO4217.Add("CFA Franc BCEAO (XOF)", "XOF");
            m_ISO4217.Add("Palladium (one troy ounce) (XPD)", "XPD");
            m_ISO4217.Add("CFP franc (XPF)", "XPF");
            m_ISO4217.Add("Platinum (one troy ounce) (XPT)", "XPT");
            m_ISO4217.Add("Yemeni rial (YER)", "YER");
            m_ISO4217.Add("South African rand (ZAR)", "ZAR");
            m_ISO4217.Add("Zambian kwacha (ZMK)", "ZMK");
            // Last currency entry. No member of this class depends on the position of a currency
            // label, so new entries can go anywhere in this list.
            m_ISO4217.Add("Zimbabwe dollar (ZWL)", "ZWL");

            // Clearing first keeps a repeated call from appending a second copy of every label. It
            // also removes any items other code placed in the combo box.
            comboBox.Items.Clear();
            // Only the keys go into the control, so the combo box shows labels and never bare
            // codes. The code for a selection is recovered later by passing its text to
            // GetISO4217Value.
            foreach (string isoKey in m_ISO4217.Keys)
            {
                item = isoKey;
                // Adds the label string itself as the item object, so the item's text and the
                // dictionary key are the same string.
                comboBox.Items.Add(item);
            }
        }


        /// <summary>
        /// Get ISO 4217 value from list. If key doesn't exist, function will return key parameter.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetISO4217Value(string key)
        {
            // Starts as null but is overwritten before it is returned. The method returns either
            // the stored code or the key argument.
            string value = null;

            // Requires InitializeISO4217ComboBox to have run, because m_ISO4217 is null until then
            // and this call would throw NullReferenceException. A null key makes ContainsKey throw
            // ArgumentNullException; it is not returned.
            if (m_ISO4217.ContainsKey(key))
            {
                // This empty string is replaced by TryGetValue, which always assigns its out
                // parameter. Since ContainsKey has just succeeded, the value it assigns is the
                // code.
                value = string.Empty;
                // The boolean result is not checked because the ContainsKey test above has already
                // shown that the key is present.
                m_ISO4217.TryGetValue(key, out value);

                return value;
            }

            // Unknown input comes back untouched, so the result cannot tell a bare code from an
            // unmatched label. For example, both "USD" and "Dollar" return themselves.
            return key;
        }


        /// <summary>
        /// Initialize codes from ISO 3166.
        /// </summary>
        /// <param name="listView"></param>
        public static void InitializeISO3166ListView(ListView listView)
        {
            // Same role as in InitializeISO4217ComboBox: the label currently being copied into the
            // list view.
            string item = null;

            // Replaces the shared country table on every call. Any row number obtained from
            // GetISO3166ValueIndex before this call refers to the old table and the old rows.
            m_ISO3166 = new Dictionary<string, string>();

            // Country labels are upper case and lookups are exact. So "Afghanistan (AF)" does not
            // match, and GetISO3166Value returns it unchanged.
            m_ISO3166.Add("AFGHANISTAN (AF)", "AF");
            // This label begins with a letter outside A to Z yet sits right after AFGHANISTAN, so
            // the list is ordered by hand and not by a sort. Nothing in this class sorts it;
            // GetISO3166ValueIndex simply counts positions in the order the dictionary enumerates.
            m_ISO3166.Add("ÅLAND ISLANDS (AX)", "AX");
            m_ISO3166.Add("ALBANIA (AL)", "AL");
            m_ISO3166.Add("ALGERIA (DZ)", "DZ");
            m_ISO3166.Add("AMERICAN SAMOA (AS)", "AS");
            m_ISO3166.Add("ANDORRA (AD)", "AD");
            m_ISO3166.Add("ANGOLA (AO)", "AO");
            m_ISO3166.Add("ANGUILLA (AI)", "AI");
            m_ISO3166.Add("ANTARCTICA (AQ)", "AQ");
            m_ISO3166.Add("ANTIGUA AND BARBUDA (AG)", "AG");
            m_ISO3166.Add("ARGENTINA (AR)", "AR");
            m_ISO3166.Add("ARMENIA (AM)", "AM");
            m_ISO3166.Add("ARUBA (AW)", "AW");
            m_ISO3166.Add("AUSTRALIA (AU)", "AU");
            m_ISO3166.Add("AUSTRIA (AT)", "AT");
            m_ISO3166.Add("AZERBAIJAN (AZ)", "AZ");
            m_ISO3166.Add("BAHAMAS (BS)", "BS");
            m_ISO3166.Add("BAHRAIN (BH)", "BH");
            m_ISO3166.Add("BANGLADESH (BD)", "BD");
            m_ISO3166.Add("BARBADOS (BB)", "BB");
            m_ISO3166.Add("BELARUS (BY)", "BY");
            m_ISO3166.Add("BELGIUM (BE)", "BE");
            m_ISO3166.Add("BELIZE (BZ)", "BZ");
            m_ISO3166.Add("BENIN (BJ)", "BJ");
            m_ISO3166.Add("BERMUDA (BM)", "BM");
            m_ISO3166.Add("BHUTAN (BT)", "BT");
            m_ISO3166.Add("BOLIVIA, PLURINATIONAL STATE OF (BO)", "BO");
            m_ISO3166.Add("BOSNIA AND HERZEGOVINA (BA)", "BA");
            m_ISO3166.Add("BOTSWANA (BW)", "BW");
            m_ISO3166.Add("BOUVET ISLAND (BV)", "BV");
            m_ISO3166.Add("BRAZIL (BR)", "BR");
            // The code IO does not follow the code order of its neighbours, because entries are
            // grouped by name. So the position GetISO3166ValueIndex returns for a code cannot be
            // worked out from the code itself.
            m_ISO3166.Add("BRITISH INDIAN OCEAN TERRITORY (IO)", "IO");
            m_ISO3166.Add("BRUNEI DARUSSALAM (BN)", "BN");
            m_ISO3166.Add("BULGARIA (BG)", "BG");
            m_ISO3166.Add("BURKINA FASO (BF)", "BF");
            m_ISO3166.Add("BURUNDI (BI)", "BI");
            m_ISO3166.Add("CAMBODIA (KH)", "KH");
            m_ISO3166.Add("CAMEROON (CM)", "CM");
            m_ISO3166.Add("CANADA (CA)", "CA");
            m_ISO3166.Add("CAPE VERDE (CV)", "CV");
            m_ISO3166.Add("CAYMAN ISLANDS (KY)", "KY");
            m_ISO3166.Add("CENTRAL AFRICAN REPUBLIC (CF)", "CF");
            m_ISO3166.Add("CHAD (TD)", "TD");
            m_ISO3166.Add("CHILE (CL)", "CL");
            m_ISO3166.Add("CHINA (CN)", "CN");
            m_ISO3166.Add("CHRISTMAS ISLAND (CX)", "CX");
            // The label has nested parentheses, but the code comes only from the stored value.
            // This exact text returns "CC".
            m_ISO3166.Add("COCOS (KEELING) ISLANDS (CC)", "CC");
            m_ISO3166.Add("COLOMBIA (CO)", "CO");
            m_ISO3166.Add("COMOROS (KM)", "KM");
            m_ISO3166.Add("CONGO (CG)", "CG");
            // Commas and spaces in a label are ordinary characters. The text must match exactly,
            // spacing included, for GetISO3166Value to return "CD".
            m_ISO3166.Add("CONGO, THE DEMOCRATIC REPUBLIC OF THE (CD)", "CD");
            m_ISO3166.Add("COOK ISLANDS (CK)", "CK");
            m_ISO3166.Add("COSTA RICA (CR)", "CR");
            // The apostrophe and the accented capital are part of the key, so a caller building
            // this label by hand must reproduce them exactly.
            m_ISO3166.Add("CÔTE D'IVOIRE (CI)", "CI");
            m_ISO3166.Add("CROATIA (HR)", "HR");
            m_ISO3166.Add("CUBA (CU)", "CU");
            m_ISO3166.Add("CYPRUS (CY)", "CY");
            m_ISO3166.Add("CZECH REPUBLIC (CZ)", "CZ");
            m_ISO3166.Add("DENMARK (DK)", "DK");
            m_ISO3166.Add("DJIBOUTI (DJ)", "DJ");
            m_ISO3166.Add("DOMINICA (DM)", "DM");
            m_ISO3166.Add("DOMINICAN REPUBLIC (DO)", "DO");
            m_ISO3166.Add("ECUADOR (EC)", "EC");
            m_ISO3166.Add("EGYPT (EG)", "EG");
            m_ISO3166.Add("EL SALVADOR (SV)", "SV");
            m_ISO3166.Add("EQUATORIAL GUINEA (GQ)", "GQ");
            m_ISO3166.Add("ERITREA (ER)", "ER");
            m_ISO3166.Add("ESTONIA (EE)", "EE");
            m_ISO3166.Add("ETHIOPIA (ET)", "ET");
            m_ISO3166.Add("FALKLAND ISLANDS (MALVINAS) (FK)", "FK");
            m_ISO3166.Add("FAROE ISLANDS (FO)", "FO");
            m_ISO3166.Add("FIJI (FJ)", "FJ");
            m_ISO3166.Add("FINLAND (FI)", "FI");
            m_ISO3166.Add("FRANCE (FR)", "FR");
            m_ISO3166.Add("FRENCH GUIANA (GF)", "GF");
            m_ISO3166.Add("FRENCH POLYNESIA (PF)", "PF");
            m_ISO3166.Add("FRENCH SOUTHERN TERRITORIES (TF)", "TF");
            m_ISO3166.Add("GABON (GA)", "GA");
            m_ISO3166.Add("GAMBIA (GM)", "GM");
            m_ISO3166.Add("GEORGIA (GE)", "GE");
            m_ISO3166.Add("GERMANY (DE)", "DE");
            m_ISO3166.Add("GHANA (GH)", "GH");
            m_ISO3166.Add("GIBRALTAR (GI)", "GI");
            m_ISO3166.Add("GREECE (GR)", "GR");
            m_ISO3166.Add("GREENLAND (GL)", "GL");
            m_ISO3166.Add("GRENADA (GD)", "GD");
            m_ISO3166.Add("GUADELOUPE (GP)", "GP");
            m_ISO3166.Add("GUAM (GU)", "GU");
            m_ISO3166.Add("GUATEMALA (GT)", "GT");
            m_ISO3166.Add("GUERNSEY (GG)", "GG");
            m_ISO3166.Add("GUINEA (GN)", "GN");
            m_ISO3166.Add("GUINEA-BISSAU (GW)", "GW");
            m_ISO3166.Add("GUYANA (GY)", "GY");
            m_ISO3166.Add("HAITI (HT)", "HT");
            m_ISO3166.Add("HEARD ISLAND AND MCDONALD ISLANDS (HM)", "HM");
            // Here the parenthesised name and the parenthesised code sit side by side. Only "VA",
            // the stored value, is returned for this label.
            m_ISO3166.Add("HOLY SEE (VATICAN CITY STATE) (VA)", "VA");
            m_ISO3166.Add("HONDURAS (HN)", "HN");
            m_ISO3166.Add("HONG KONG (HK)", "HK");
            m_ISO3166.Add("HUNGARY (HU)", "HU");
            m_ISO3166.Add("ICELAND (IS)", "IS");
            m_ISO3166.Add("INDIA (IN)", "IN");
            m_ISO3166.Add("INDONESIA (ID)", "ID");
            m_ISO3166.Add("IRAN, ISLAMIC REPUBLIC OF (IR)", "IR");
            m_ISO3166.Add("IRAQ (IQ)", "IQ");
            m_ISO3166.Add("IRELAND (IE)", "IE");
            m_ISO3166.Add("ISLE OF MAN (IM)", "IM");
            m_ISO3166.Add("ISRAEL (IL)", "IL");
            m_ISO3166.Add("ITALY (IT)", "IT");
            m_ISO3166.Add("JAMAICA (JM)", "JM");
            m_ISO3166.Add("JAPAN (JP)", "JP");
            m_ISO3166.Add("JERSEY (JE)", "JE");
            m_ISO3166.Add("JORDAN (JO)", "JO");
            m_ISO3166.Add("KAZAKHSTAN (KZ)", "KZ");
            m_ISO3166.Add("KENYA (KE)", "KE");
            m_ISO3166.Add("KIRIBATI (KI)", "KI");
            // This label and the next differ only in their wording before the code. Exact matching
            // keeps them apart, returning "KP" for this one and "KR" for the next.
            m_ISO3166.Add("KOREA, DEMOCRATIC PEOPLE'S REPUBLIC OF (KP)", "KP");
            m_ISO3166.Add("KOREA, REPUBLIC OF (KR)", "KR");
            m_ISO3166.Add("KUWAIT (KW)", "KW");
            m_ISO3166.Add("KYRGYZSTAN (KG)", "KG");
            m_ISO3166.Add("LAO PEOPLE'S DEMOCRATIC REPUBLIC (LA)", "LA");
            m_ISO3166.Add("LATVIA (LV)", "LV");
            m_ISO3166.Add("LEBANON (LB)", "LB");
            m_ISO3166.Add("LESOTHO (LS)", "LS");
            m_ISO3166.Add("LIBERIA (LR)", "LR");
            m_ISO3166.Add("LIBYAN ARAB JAMAHIRIYA (LY)", "LY");
            m_ISO3166.Add("LIECHTENSTEIN (LI)", "LI");
            m_ISO3166.Add("LITHUANIA (LT)", "LT");
            m_ISO3166.Add("LUXEMBOURG (LU)", "LU");
            m_ISO3166.Add("MACAO (MO)", "MO");
            m_ISO3166.Add("MACEDONIA, THE FORMER YUGOSLAV REPUBLIC OF (MK)", "MK");
            m_ISO3166.Add("MADAGASCAR (MG)", "MG");
            m_ISO3166.Add("MALAWI (MW)", "MW");
            m_ISO3166.Add("MALAYSIA (MY)", "MY");
            m_ISO3166.Add("MALDIVES (MV)", "MV");
            m_ISO3166.Add("MALI (ML)", "ML");
            m_ISO3166.Add("MALTA (MT)", "MT");
            m_ISO3166.Add("MARSHALL ISLANDS (MH)", "MH");
            m_ISO3166.Add("MARTINIQUE (MQ)", "MQ");
            m_ISO3166.Add("MAURITANIA (MR)", "MR");
            m_ISO3166.Add("MAURITIUS (MU)", "MU");
            m_ISO3166.Add("MAYOTTE (YT)", "YT");
            m_ISO3166.Add("MEXICO (MX)", "MX");
            m_ISO3166.Add("MICRONESIA, FEDERATED STATES OF (FM)", "FM");
            m_ISO3166.Add("MOLDOVA, REPUBLIC OF (MD)", "MD");
            m_ISO3166.Add("MONACO (MC)", "MC");
            m_ISO3166.Add("MONGOLIA (MN)", "MN");
            m_ISO3166.Add("MONTENEGRO (ME)", "ME");
            m_ISO3166.Add("MONTSERRAT (MS)", "MS");
            m_ISO3166.Add("MOROCCO (MA)", "MA");
            m_ISO3166.Add("MOZAMBIQUE (MZ)", "MZ");
            m_ISO3166.Add("MYANMAR (MM)", "MM");
            m_ISO3166.Add("NAMIBIA (NA)", "NA");
            m_ISO3166.Add("NAURU (NR)", "NR");
            m_ISO3166.Add("NEPAL (NP)", "NP");
            m_ISO3166.Add("NETHERLANDS (NL)", "NL");
            m_ISO3166.Add("NETHERLANDS ANTILLES (AN)", "AN");
            m_ISO3166.Add("NEW CALEDONIA (NC)", "NC");
            m_ISO3166.Add("NEW ZEALAND (NZ)", "NZ");
            m_ISO3166.Add("NICARAGUA (NI)", "NI");
            m_ISO3166.Add("NIGER (NE)", "NE");
            m_ISO3166.Add("NIGERIA (NG)", "NG");
            m_ISO3166.Add("NIUE (NU)", "NU");
            m_ISO3166.Add("NORFOLK ISLAND (NF)", "NF");
            m_ISO3166.Add("NORTHERN MARIANA ISLANDS (MP)", "MP");
            m_ISO3166.Add("NORWAY (NO)", "NO");
            m_ISO3166.Add("OMAN (OM)", "OM");
            m_ISO3166.Add("PAKISTAN (PK)", "PK");
            m_ISO3166.Add("PALAU (PW)", "PW");
            m_ISO3166.Add("PALESTINIAN TERRITORY, OCCUPIED (PS)", "PS");
            m_ISO3166.Add("PANAMA (PA)", "PA");
            m_ISO3166.Add("PAPUA NEW GUINEA (PG)", "PG");
            m_ISO3166.Add("PARAGUAY (PY)", "PY");
            m_ISO3166.Add("PERU (PE)", "PE");
            m_ISO3166.Add("PHILIPPINES (PH)", "PH");
            m_ISO3166.Add("PITCAIRN (PN)", "PN");
            m_ISO3166.Add("POLAND (PL)", "PL");
            m_ISO3166.Add("PORTUGAL (PT)", "PT");
            m_ISO3166.Add("PUERTO RICO (PR)", "PR");
            m_ISO3166.Add("QATAR (QA)", "QA");
            m_ISO3166.Add("RÉUNION (RE)", "RE");
            m_ISO3166.Add("ROMANIA (RO)", "RO");
            m_ISO3166.Add("RUSSIAN FEDERATION (RU)", "RU");
            m_ISO3166.Add("RWANDA (RW)", "RW");
            m_ISO3166.Add("SAINT BARTHÉLEMY (BL)", "BL");
            m_ISO3166.Add("SAINT HELENA, ASCENSION AND TRISTAN DA CUNHA (SH)", "SH");
            m_ISO3166.Add("SAINT KITTS AND NEVIS (KN)", "KN");
            m_ISO3166.Add("SAINT LUCIA (LC)", "LC");
            m_ISO3166.Add("SAINT MARTIN (MF)", "MF");
            m_ISO3166.Add("SAINT PIERRE AND MIQUELON (PM)", "PM");
            m_ISO3166.Add("SAINT VINCENT AND THE GRENADINES (VC)", "VC");
            m_ISO3166.Add("SAMOA (WS)", "WS");
            m_ISO3166.Add("SAN MARINO (SM)", "SM");
            m_ISO3166.Add("SAO TOME AND PRINCIPE (ST)", "ST");
            m_ISO3166.Add("SAUDI ARABIA (SA)", "SA");
            m_ISO3166.Add("SENEGAL (SN)", "SN");
            m_ISO3166.Add("SERBIA (RS)", "RS");
            m_ISO3166.Add("SEYCHELLES (SC)", "SC");
            m_ISO3166.Add("SIERRA LEONE (SL)", "SL");
            m_ISO3166.Add("SINGAPORE (SG)", "SG");
            m_ISO3166.Add("SLOVAKIA (SK)", "SK");
            m_ISO3166.Add("SLOVENIA (SI)", "SI");
            m_ISO3166.Add("SOLOMON ISLANDS (SB)", "SB");
            m_ISO3166.Add("SOMALIA (SO)", "SO");
            m_ISO3166.Add("SOUTH AFRICA (ZA)", "ZA");
            m_ISO3166.Add("SOUTH GEORGIA AND THE SOUTH SANDWICH ISLANDS (GS)", "GS");
            // With this entry, GetISO3166Value("SPAIN (ES)") returns "ES", and
            // GetISO3166ValueIndex("ES") returns the row at which this label went into the list
            // view.
            m_ISO3166.Add("SPAIN (ES)", "ES");
            m_ISO3166.Add("SRI LANKA (LK)", "LK");
            m_ISO3166.Add("SUDAN (SD)", "SD");
            m_ISO3166.Add("SURINAME (SR)", "SR");
            m_ISO3166.Add("SVALBARD AND JAN MAYEN (SJ)", "SJ");
            m_ISO3166.Add("SWAZILAND (SZ)", "SZ");
            m_ISO3166.Add("SWEDEN (SE)", "SE");
            m_ISO3166.Add("SWITZERLAND (CH)", "CH");
            m_ISO3166.Add("SYRIAN ARAB REPUBLIC (SY)", "SY");
            m_ISO3166.Add("TAIWAN, PROVINCE OF CHINA (TW)", "TW");
            m_ISO3166.Add("TAJIKISTAN (TJ)", "TJ");
            m_ISO3166.Add("TANZANIA, UNITED REPUBLIC OF (TZ)", "TZ");
            m_ISO3166.Add("THAILAND (TH)", "TH");
            m_ISO3166.Add("TIMOR-LESTE (TL)", "TL");
            m_ISO3166.Add("TOGO (TG)", "TG");
            m_ISO3166.Add("TOKELAU (TK)", "TK");
            m_ISO3166.Add("TONGA (TO)", "TO");
            m_ISO3166.Add("TRINIDAD AND TOBAGO (TT)", "TT");
            m_ISO3166.Add("TUNISIA (TN)", "TN");
            m_ISO3166.Add("TURKEY (TR)", "TR");
            m_ISO3166.Add("TURKMENISTAN (TM)", "TM");
            m_ISO3166.Add("TURKS AND CAICOS ISLANDS (TC)", "TC");
            m_ISO3166.Add("TUVALU (TV)", "TV");
            m_ISO3166.Add("UGANDA (UG)", "UG");
            m_ISO3166.Add("UKRAINE (UA)", "UA");
            m_ISO3166.Add("UNITED ARAB EMIRATES (AE)", "AE");
            m_ISO3166.Add("UNITED KINGDOM (GB)", "GB");
            m_ISO3166.Add("UNITED STATES (US)", "US");
            m_ISO3166.Add("UNITED STATES MINOR OUTLYING ISLANDS (UM)", "UM");
            m_ISO3166.Add("URUGUAY (UY)", "UY");
            m_ISO3166.Add("UZBEKISTAN (UZ)", "UZ");
            m_ISO3166.Add("VANUATU (VU)", "VU");
            m_ISO3166.Add("VENEZUELA, BOLIVARIAN REPUBLIC OF (VE)", "VE");
            m_ISO3166.Add("VIET NAM (VN)", "VN");
            m_ISO3166.Add("VIRGIN ISLANDS, BRITISH (VG)", "VG");
            m_ISO3166.Add("VIRGIN ISLANDS, U.S. (VI)", "VI");
            m_ISO3166.Add("WALLIS AND FUTUNA (WF)", "WF");
            m_ISO3166.Add("WESTERN SAHARA (EH)", "EH");
            m_ISO3166.Add("YEMEN (YE)", "YE");
            m_ISO3166.Add("ZAMBIA (ZM)", "ZM");
            // Last country entry. Because GetISO3166ValueIndex returns positions, inserting a
            // label in the middle of this list moves the index of every code enumerated after it.
            m_ISO3166.Add("ZIMBABWE (ZW)", "ZW");

            // Clears the list view before filling it, so its rows start at zero and line up with
            // the positions GetISO3166ValueIndex counts.
            listView.Items.Clear();
            // Keys and Values of a dictionary enumerate in matching order. That is what lets
            // GetISO3166ValueIndex, which walks Values, find the row that this loop filled from
            // Keys.
            foreach (string isoKey in m_ISO3166.Keys)
            {
                item = isoKey;
                // ListView.Items.Add with a string creates an item whose text is the label. No
                // sub-items are set.
                listView.Items.Add(item);
            }
        }


        /// <summary>
        /// Get ISO 3166 value from list. If key doesn't exist, function will return key parameter.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetISO3166Value(string key)
        {
            // Starts as null and is overwritten before being returned, in the same way as in
            // GetISO4217Value.
            string value = null;

            // Must follow InitializeISO3166ListView, because m_ISO3166 is null before that call
            // and this line would throw.
            if (m_ISO3166.ContainsKey(key))
            {
                value = string.Empty;
                // The key is known to be present, so the out value is the code. For example,
                // "UNITED KINGDOM (GB)" yields "GB".
                m_ISO3166.TryGetValue(key, out value);

                return value;
            }

            // Anything not in the table is returned as given, including a bare code such as "GB"
            // or a mixed-case label.
            return key;
        }


        /// <summary>
        /// Get the list row of ISO 3166 value, in the order InitializeISO3166ListView adds the
        /// labels. If value doesn't exist, function will return -1.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static int GetISO3166ValueIndex(string value)
        {
            // Counts positions while scanning Values from the start. The count equals a list view
            // row only while the list still holds the labels in the order
            // InitializeISO3166ListView added them. As with the other methods, m_ISO3166 must
            // already exist, or the foreach throws.
            int index = 0;

            // The match is exact on the bare code, so "ES" gives the row of "SPAIN (ES)".
            foreach (string isoValue in m_ISO3166.Values)
            {
                // Uses string ==, an ordinal, case-sensitive comparison, so "es" or "ES " gives
                // -1. A null argument matches no stored code and also gives -1. When the code is
                // absent, every value is checked before giving up.
                if (isoValue == value)
                    return index;
                // Incremented only after a miss, so a match on the first value enumerated returns
                // 0, and a match after two misses returns 2.
                index++;
            }

            // -1 is not a valid row, so a caller has to check for it before using the result as an
            // index into the list view's items.
            return -1;
        }


        /// <summary>
        /// Initialize codes from ISO 639-2.
        /// </summary>
        /// <param name="comboBox"></param>
        public static void InitializeISO6392Combo(ComboBox comboBox)
        {
            // Holds each language label on its way into the combo box, as in the two methods
            // above.
            string item = null;

            // Rebuilds the language table from scratch on each call, so calling this again resets
            // both the table and the combo box contents.
            m_ISO6392 = new Dictionary<string, string>();

            // A language can appear several times with different codes, here a two-letter one and
            // a three-letter one. Each pair is its own label, and every label is shown in the
            // combo box.
            m_ISO6392.Add("Abkhazian (ab)", "ab");
            m_ISO6392.Add("Abkhazian (abk)", "abk");
            m_ISO6392.Add("Achinese (ace)", "ace");
            m_ISO6392.Add("Acoli (ach)", "ach");
            m_ISO6392.Add("Adangme (ada)", "ada");
            m_ISO6392.Add("Afar (aa)", "aa");
            m_ISO6392.Add("Afar (aar)", "aar");
            m_ISO6392.Add("Afrihili (afh)", "afh");
            m_ISO6392.Add("Afrikaans (af)", "af");
            m_ISO6392.Add("Afrikaans (afr)", "afr");
            m_ISO6392.Add("Afro-Asiatic (Other) (afa)", "afa");
            m_ISO6392.Add("Akan (aka)", "aka");
            m_ISO6392.Add("Akkadian (akk)", "akk");
            // Three labels for Albanian follow, each with its own code. Which code a caller gets
            // back depends only on which label text is passed in.
            m_ISO6392.Add("Albanian (alb)", "alb");
            m_ISO6392.Add("Albanian (sq)", "sq");
            m_ISO6392.Add("Albanian (sqi)", "sqi");
            m_ISO6392.Add("Aleut (ale)", "ale");
            m_ISO6392.Add("Algonquian languages (alg)", "alg");
            m_ISO6392.Add("Altaic (Other) (tut)", "tut");
            m_ISO6392.Add("Amharic (am)", "am");
            m_ISO6392.Add("Amharic (amh)", "amh");
            m_ISO6392.Add("Apache languages (apa)", "apa");
            m_ISO6392.Add("Arabic (ar)", "ar");
            m_ISO6392.Add("Arabic (ara)", "ara");
            m_ISO6392.Add("Aramaic (arc)", "arc");
            m_ISO6392.Add("Arapaho (arp)", "arp");
            m_ISO6392.Add("Araucanian (arn)", "arn");
            m_ISO6392.Add("Arawak (arw)", "arw");
            m_ISO6392.Add("Armenian (arm)", "arm");
            m_ISO6392.Add("Armenian (hy)", "hy");
            m_ISO6392.Add("Armenian (hye)", "hye");
            m_ISO6392.Add("Artificial (Other) (art)", "art");
            m_ISO6392.Add("Assamese (as)", "as");
            m_ISO6392.Add("Assamese (asm)", "asm");
            m_ISO6392.Add("Athapascan languages (ath)", "ath");
            m_ISO6392.Add("Austronesian (Other) (map)", "map");
            m_ISO6392.Add("Avaric (ava)", "ava");
            m_ISO6392.Add("Avestan (ave)", "ave");
            m_ISO6392.Add("Awadhi (awa)", "awa");
            m_ISO6392.Add("Aymara (ay)", "ay");
            m_ISO6392.Add("Aymara (aym)", "aym");
            m_ISO6392.Add("Azerbaijani (az)", "az");
            m_ISO6392.Add("Azerbaijani (aze)", "aze");
            m_ISO6392.Add("Aztec (nah)", "nah");
            m_ISO6392.Add("Balinese (ban)", "ban");
            m_ISO6392.Add("Baltic (Other) (bat)", "bat");
            m_ISO6392.Add("Baluchi (bal)", "bal");
            m_ISO6392.Add("Bambara (bam)", "bam");
            m_ISO6392.Add("Bamileke languages (bai)", "bai");
            m_ISO6392.Add("Banda (bad)", "bad");
            m_ISO6392.Add("Bantu (Other) (bnt)", "bnt");
            m_ISO6392.Add("Basa (bas)", "bas");
            m_ISO6392.Add("Bashkir (ba)", "ba");
            m_ISO6392.Add("Bashkir (bak)", "bak");
            m_ISO6392.Add("Basque (baq)", "baq");
            m_ISO6392.Add("Basque (eu)", "eu");
            m_ISO6392.Add("Basque (eus)", "eus");
            m_ISO6392.Add("Beja (bej)", "bej");
            m_ISO6392.Add("Bemba (bem)", "bem");
            m_ISO6392.Add("Bengali (bn)", "bn");
            m_ISO6392.Add("Bengali (ben)", "ben");
            m_ISO6392.Add("Berber (Other) (ber)", "ber");
            m_ISO6392.Add("Bhojpuri (bho)", "bho");
            m_ISO6392.Add("Bihari (bh)", "bh");
            m_ISO6392.Add("Bihari (bih)", "bih");
            m_ISO6392.Add("Bikol (bik)", "bik");
            m_ISO6392.Add("Bini (bin)", "bin");
            m_ISO6392.Add("Bislama (bi)", "bi");
            m_ISO6392.Add("Bislama (bis)", "bis");
            m_ISO6392.Add("Braj (bra)", "bra");
            // The code "be" is stored under this label and again under "Byelorussian (be)" below.
            // Values in this table need not be unique, so a code alone does not identify one
            // label; only the label-to-code direction is offered for languages.
            m_ISO6392.Add("Breton (be)", "be");
            m_ISO6392.Add("Breton (bre)", "bre");
            m_ISO6392.Add("Buginese (bug)", "bug");
            m_ISO6392.Add("Bulgarian (bg)", "bg");
            m_ISO6392.Add("Bulgarian (bul)", "bul");
            m_ISO6392.Add("Buriat (bua)", "bua");
            m_ISO6392.Add("Burmese (bur)", "bur");
            m_ISO6392.Add("Burmese (my)", "my");
            m_ISO6392.Add("Burmese (mya)", "mya");
            // This is the second label whose value is "be". The keys differ, so Dictionary.Add
            // accepts both.
            m_ISO6392.Add("Byelorussian (be)", "be");
            m_ISO6392.Add("Byelorussian (bel)", "bel");
            m_ISO6392.Add("Caddo (cad)", "cad");
            m_ISO6392.Add("Carib (car)", "car");
            m_ISO6392.Add("Catalan (ca)", "ca");
            m_ISO6392.Add("Catalan (cat)", "cat");
            m_ISO6392.Add("Caucasian (Other) (cau)", "cau");
            m_ISO6392.Add("Cebuano (ceb)", "ceb");
            m_ISO6392.Add("Celtic (Other) (cel)", "cel");
            m_ISO6392.Add("Centra American Indian (Other) (cai)", "cai");
            m_ISO6392.Add("Chagatai (chg)", "chg");
            m_ISO6392.Add("Chamorro (cha)", "cha");
            m_ISO6392.Add("Chechen (che)", "che");
            m_ISO6392.Add("Cherokee (chr)", "chr");
            m_ISO6392.Add("Cheyenne (chy)", "chy");
            m_ISO6392.Add("Chibcha (chb)", "chb");
            m_ISO6392.Add("Chinese (chi)", "chi");
            m_ISO6392.Add("Chinese (zh)", "zh");
            m_ISO6392.Add("Chinese (zho)", "zho");
            m_ISO6392.Add("Chinook jargon (chn)", "chn");
            m_ISO6392.Add("Choctaw (cho)", "cho");
            m_ISO6392.Add("Church Slavic (chu)", "chu");
            m_ISO6392.Add("Chuvash (chv)", "chv");
            m_ISO6392.Add("Coptic (cop)", "cop");
            m_ISO6392.Add("Cornish (cor)", "cor");
            m_ISO6392.Add("Corsican (co)", "co");
            m_ISO6392.Add("Corsican (cos)", "cos");
            m_ISO6392.Add("Cree (cre)", "cre");
            m_ISO6392.Add("Creek (mus)", "mus");
            m_ISO6392.Add("Creoles and Pidgins (Other) (crp)", "crp");
            m_ISO6392.Add("Creoles and Pidgins, English-based (Other) (cpe)", "cpe");
            m_ISO6392.Add("Creoles and Pidgins, French-based (Other) (cpf)", "cpf");
            m_ISO6392.Add("Creoles and Pidgins, Portuguese-based (Other) (cpp)", "cpp");
            m_ISO6392.Add("Cushitic (Other) (cus)", "cus");
            m_ISO6392.Add("Czech (ces)", "ces");
            m_ISO6392.Add("Czech (cs)", "cs");
            m_ISO6392.Add("Czech (cze)", "cze");
            m_ISO6392.Add("Dakota (dak)", "dak");
            m_ISO6392.Add("Danish (da)", "da");
            m_ISO6392.Add("Danish (dan)", "dan");
            m_ISO6392.Add("Delaware (del)", "del");
            m_ISO6392.Add("Dinka (din)", "din");
            m_ISO6392.Add("Divehi (div)", "div");
            m_ISO6392.Add("Dogri (doi)", "doi");
            m_ISO6392.Add("Dravidian (Other) (dra)", "dra");
            m_ISO6392.Add("Duala (dua)", "dua");
            m_ISO6392.Add("Dutch (dut)", "dut");
            m_ISO6392.Add("Dutch (nl)", "nl");
            m_ISO6392.Add("Dutch (nla)", "nla");
            m_ISO6392.Add("Dutch, Middle (ca. 1050-1350) (dum)", "dum");
            m_ISO6392.Add("Dyula (dyu)", "dyu");
            m_ISO6392.Add("Dzongkha (dz)", "dz");
            m_ISO6392.Add("Dzongkha (dzo)", "dzo");
            m_ISO6392.Add("Efik (efi)", "efi");
            m_ISO6392.Add("Egyptian (Ancient) (egy)", "egy");
            m_ISO6392.Add("Ekajuk (eka)", "eka");
            m_ISO6392.Add("Elamite (elx)", "elx");
            m_ISO6392.Add("English (en)", "en");
            m_ISO6392.Add("English (eng)", "eng");
            m_ISO6392.Add("English, Middle (ca. 1100-1500) (enm)", "enm");
            m_ISO6392.Add("English, Old (ca. 450-1100) (ang)", "ang");
            m_ISO6392.Add("Eskimo (Other) (esk)", "esk");
            m_ISO6392.Add("Esperanto (eo)", "eo");
            m_ISO6392.Add("Esperanto (epo)", "epo");
            m_ISO6392.Add("Estonian (et)", "et");
            m_ISO6392.Add("Estonian (est)", "est");
            m_ISO6392.Add("Ewe (ewe)", "ewe");
            m_ISO6392.Add("Ewondo (ewo)", "ewo");
            m_ISO6392.Add("Fang (fan)", "fan");
            m_ISO6392.Add("Fanti (fat)", "fat");
            m_ISO6392.Add("Faroese (fo)", "fo");
            m_ISO6392.Add("Faroese (fao)", "fao");
            m_ISO6392.Add("Fijian (fj)", "fj");
            m_ISO6392.Add("Fijian (fij)", "fij");
            m_ISO6392.Add("Finnish (fi)", "fi");
            m_ISO6392.Add("Finnish (fin)", "fin");
            m_ISO6392.Add("Finno-Ugrian (Other) (fiu)", "fiu");
            m_ISO6392.Add("Fon (fon)", "fon");
            m_ISO6392.Add("French (fra)", "fra");
            m_ISO6392.Add("French (fr)", "fr");
            m_ISO6392.Add("French (fre)", "fre");
            m_ISO6392.Add("French, Middle (ca. 1400-1600) (frm)", "frm");
            m_ISO6392.Add("French, Old (842- ca. 1400) (fro)", "fro");
            m_ISO6392.Add("Frisian (fy)", "fy");
            m_ISO6392.Add("Frisian (fry)", "fry");
            m_ISO6392.Add("Fulah (ful)", "ful");
            m_ISO6392.Add("Ga (gaa)", "gaa");
            m_ISO6392.Add("Gaelic (Scots) (gae)", "gae");
            m_ISO6392.Add("Gaelic (Scots) (gdh)", "gdh");
            m_ISO6392.Add("Gallegan (gl)", "gl");
            m_ISO6392.Add("Gallegan (glg)", "glg");
            m_ISO6392.Add("Ganda (lug)", "lug");
            m_ISO6392.Add("Gayo (gay)", "gay");
            m_ISO6392.Add("Geez (gez)", "gez");
            m_ISO6392.Add("Georgian (geo)", "geo");
            m_ISO6392.Add("Georgian (ka)", "ka");
            m_ISO6392.Add("Georgian (kat)", "kat");
            m_ISO6392.Add("German (deu)", "deu");
            m_ISO6392.Add("German (de)", "de");
            m_ISO6392.Add("German (ger)", "ger");
            m_ISO6392.Add("German, Middle High (ca. 1050-1500) (gmh)", "gmh");
            m_ISO6392.Add("German, Old High (ca. 750-1050) (goh)", "goh");
            m_ISO6392.Add("Germanic (Other) (gem)", "gem");
            m_ISO6392.Add("Gilbertese (gil)", "gil");
            m_ISO6392.Add("Gondi (gon)", "gon");
            m_ISO6392.Add("Gothic (got)", "got");
            m_ISO6392.Add("Grebo (grb)", "grb");
            m_ISO6392.Add("Greek, Ancient (to 1453) (grc)", "grc");
            // Three Greek labels follow, holding "ell", "el" and "gre". Each returns only its own
            // code.
            m_ISO6392.Add("Greek, Modern (1453-) (ell)", "ell");
            m_ISO6392.Add("Greek, Modern (1453-) (el)", "el");
            m_ISO6392.Add("Greek, Modern (1453-) (gre)", "gre");
            m_ISO6392.Add("Greenlandic (kl)", "kl");
            m_ISO6392.Add("Greenlandic (kal)", "kal");
            m_ISO6392.Add("Guarani (gn)", "gn");
            m_ISO6392.Add("Guarani (grn)", "grn");
            m_ISO6392.Add("Gujarati (gu)", "gu");
            m_ISO6392.Add("Gujarati (guj)", "guj");
            m_ISO6392.Add("Haida (hai)", "hai");
            m_ISO6392.Add("Hausa (ha)", "ha");
            m_ISO6392.Add("Hausa (hau)", "hau");
            m_ISO6392.Add("Hawaiian (haw)", "haw");
            m_ISO6392.Add("Hebrew (he)", "he");
            m_ISO6392.Add("Hebrew (heb)", "heb");
            m_ISO6392.Add("Herero (her)", "her");
            m_ISO6392.Add("Hiligaynon (hil)", "hil");
            m_ISO6392.Add("Himachali (him)", "him");
            m_ISO6392.Add("Hindi (hi)", "hi");
            m_ISO6392.Add("Hindi (hin)", "hin");
            m_ISO6392.Add("Hiri Motu (hmo)", "hmo");
            m_ISO6392.Add("Hungarian (hu)", "hu");
            m_ISO6392.Add("Hungarian (hun)", "hun");
            m_ISO6392.Add("Hupa (hup)", "hup");
            m_ISO6392.Add("Iban (iba)", "iba");
            m_ISO6392.Add("Icelandic (ice)", "ice");
            m_ISO6392.Add("Icelandic (is)", "is");
            m_ISO6392.Add("Icelandic (isl)", "isl");
            m_ISO6392.Add("Igbo (ibo)", "ibo");
            m_ISO6392.Add("Ijo (ijo)", "ijo");
            m_ISO6392.Add("Iloko (ilo)", "ilo");
            m_ISO6392.Add("Indic (Other) (inc)", "inc");
            m_ISO6392.Add("Indo-European (Other) (ine)", "ine");
            m_ISO6392.Add("Indonesian (id)", "id");
            m_ISO6392.Add("Indonesian (ind)", "ind");
            m_ISO6392.Add("Interlingua (International Auxiliary language Association) (ia)", "ia");
            m_ISO6392.Add("Interlingua (International Auxiliary language Association) (ina)", "ina");
            // Shares the code "ine" with the Indo-European entry above, so only the label tells
            // the two apart.
            m_ISO6392.Add("Interlingue (ine)", "ine");
            m_ISO6392.Add("Inuktitut (iu)", "iu");
            m_ISO6392.Add("Inuktitut (iku)", "iku");
            m_ISO6392.Add("Inupiak (ik)", "ik");
            m_ISO6392.Add("Inupiak (ipk)", "ipk");
            m_ISO6392.Add("Iranian (Other) (ira)", "ira");
            m_ISO6392.Add("Irish (gai)", "gai");
            m_ISO6392.Add("Irish (ga)", "ga");
            m_ISO6392.Add("Irish (iri)", "iri");
            m_ISO6392.Add("Irish, Old (to 900) (sga)", "sga");
            m_ISO6392.Add("Irish, Middle (900 - 1200) (mga)", "mga");
            m_ISO6392.Add("Iroquoian languages (iro)", "iro");
            m_ISO6392.Add("Italian (it)", "it");
            m_ISO6392.Add("Italian (ita)", "ita");
            m_ISO6392.Add("Japanese (ja)", "ja");
            m_ISO6392.Add("Japanese (jpn)", "jpn");
            m_ISO6392.Add("Judeo-Arabic (jrb)", "jrb");
            m_ISO6392.Add("Judeo-Persian (jpr)", "jpr");
            m_ISO6392.Add("Kabyle (kab)", "kab");
            m_ISO6392.Add("Kachin (kac)", "kac");
            m_ISO6392.Add("Kamba (kam)", "kam");
            m_ISO6392.Add("Kannada (kn)", "kn");
            m_ISO6392.Add("Kannada (kan)", "kan");
            m_ISO6392.Add("Kanuri (kau)", "kau");
            m_ISO6392.Add("Kara-Kalpak (kaa)", "kaa");
            m_ISO6392.Add("Karen (kar)", "kar");
            m_ISO6392.Add("Kashmiri (ks)", "ks");
            m_ISO6392.Add("Kashmiri (kas)", "kas");
            m_ISO6392.Add("Kawi (kaw)", "kaw");
            m_ISO6392.Add("Kazakh (kk)", "kk");
            m_ISO6392.Add("Kazakh (kaz)", "kaz");
            m_ISO6392.Add("Khasi (kha)", "kha");
            m_ISO6392.Add("Khmer (km)", "km");
            m_ISO6392.Add("Khmer (khm)", "khm");
            m_ISO6392.Add("Khoisan (Other) (khi)", "khi");
            m_ISO6392.Add("Khotanese (kho)", "kho");
            m_ISO6392.Add("Kikuyu (kik)", "kik");
            m_ISO6392.Add("Kinyarwanda (rw)", "rw");
            m_ISO6392.Add("Kinyarwanda (kin)", "kin");
            m_ISO6392.Add("Kirghiz (ky)", "ky");
            m_ISO6392.Add("Kirghiz (kir)", "kir");
            m_ISO6392.Add("Komi (kom)", "kom");
            m_ISO6392.Add("Kongo (kon)", "kon");
            m_ISO6392.Add("Konkani (kok)", "kok");
            m_ISO6392.Add("Korean (ko)", "ko");
            m_ISO6392.Add("Korean (kor)", "kor");
            m_ISO6392.Add("Kpelle (kpe)", "kpe");
            m_ISO6392.Add("Kru (kro)", "kro");
            m_ISO6392.Add("Kuanyama (kua)", "kua");
            m_ISO6392.Add("Kumyk (kum)", "kum");
            m_ISO6392.Add("Kurdish (ku)", "ku");
            m_ISO6392.Add("Kurdish (kur)", "kur");
            m_ISO6392.Add("Kurukh (kru)", "kru");
            m_ISO6392.Add("Kusaie (kus)", "kus");
            m_ISO6392.Add("Kutenai (kut)", "kut");
            m_ISO6392.Add("Ladino (lad)", "lad");
            m_ISO6392.Add("Lahnda (lah)", "lah");
            m_ISO6392.Add("Lamba (lam)", "lam");
            m_ISO6392.Add("Langue d'Oc (post 1500) (oc)", "oc");
            m_ISO6392.Add("Langue d'Oc (post 1500) (oci)", "oci");
            m_ISO6392.Add("Lao (lo)", "lo");
            m_ISO6392.Add("Lao (lao)", "lao");
            m_ISO6392.Add("Latin (la)", "la");
            m_ISO6392.Add("Latin (lat)", "lat");
            m_ISO6392.Add("Latvian (lv)", "lv");
            m_ISO6392.Add("Latvian (lav)", "lav");
            m_ISO6392.Add("Letzeburgesch (ltz)", "ltz");
            m_ISO6392.Add("Lezghian (lez)", "lez");
            m_ISO6392.Add("Lingala (ln)", "ln");
            m_ISO6392.Add("Lingala (lin)", "lin");
            m_ISO6392.Add("Lithuanian (lt)", "lt");
            m_ISO6392.Add("Lithuanian (lit)", "lit");
            m_ISO6392.Add("Lozi (loz)", "loz");
            m_ISO6392.Add("Luba-Katanga (lub)", "lub");
            m_ISO6392.Add("Luiseno (lui)", "lui");
            m_ISO6392.Add("Lunda (lun)", "lun");
            m_ISO6392.Add("Luo (Kenya and Tanzania) (luo)", "luo");
            m_ISO6392.Add("Macedonian (mac)", "mac");
            m_ISO6392.Add("Macedonian (mk)", "mk");
            m_ISO6392.Add("Macedonian (mak)", "mak");
            m_ISO6392.Add("Madurese (mad)", "mad");
            m_ISO6392.Add("Magahi (mag)", "mag");
            m_ISO6392.Add("Maithili (mai)", "mai");
            // Shares "mak" with the "Macedonian (mak)" label. The two keys are distinct strings,
            // so Add succeeds for each.
            m_ISO6392.Add("Makasar (mak)", "mak");
            m_ISO6392.Add("Malagasy (mg)", "mg");
            m_ISO6392.Add("Malagasy (mlg)", "mlg");
            m_ISO6392.Add("Malay (may)", "may");
            m_ISO6392.Add("Malay (ms)", "ms");
            m_ISO6392.Add("Malay (msa)", "msa");
            m_ISO6392.Add("Malayalam (mal)", "mal");
            m_ISO6392.Add("Maltese (ml)", "ml");
            m_ISO6392.Add("Maltese (mlt)", "mlt");
            m_ISO6392.Add("Mandingo (man)", "man");
            m_ISO6392.Add("Manipuri (mni)", "mni");
            m_ISO6392.Add("Manobo languages (mno)", "mno");
            m_ISO6392.Add("Manx (max)", "max");
            m_ISO6392.Add("Maori (mao)", "mao");
            m_ISO6392.Add("Maori (mi)", "mi");
            m_ISO6392.Add("Maori (mri)", "mri");
            m_ISO6392.Add("Marathi (mr)", "mr");
            m_ISO6392.Add("Marathi (mar)", "mar");
            m_ISO6392.Add("Mari (chm)", "chm");
            m_ISO6392.Add("Marshall (mah)", "mah");
            m_ISO6392.Add("Marwari (mwr)", "mwr");
            m_ISO6392.Add("Masai (mas)", "mas");
            m_ISO6392.Add("Mayan languages (myn)", "myn");
            m_ISO6392.Add("Mende (men)", "men");
            m_ISO6392.Add("Micmac (mic)", "mic");
            m_ISO6392.Add("Minangkabau (min)", "min");
            m_ISO6392.Add("Miscellaneous (Other) (mis)", "mis");
            m_ISO6392.Add("Mohawk (moh)", "moh");
            m_ISO6392.Add("Moldavian (mo)", "mo");
            m_ISO6392.Add("Moldavian (mol)", "mol");
            m_ISO6392.Add("Mon-Kmer (Other) (mkh)", "mkh");
            m_ISO6392.Add("Mongo (lol)", "lol");
            m_ISO6392.Add("Mongolian (mn)", "mn");
            m_ISO6392.Add("Mongolian (mon)", "mon");
            m_ISO6392.Add("Mossi (mos)", "mos");
            m_ISO6392.Add("Multiple languages (mul)", "mul");
            m_ISO6392.Add("Munda languages (mun)", "mun");
            m_ISO6392.Add("Nauru (na)", "na");
            m_ISO6392.Add("Nauru (nau)", "nau");
            m_ISO6392.Add("Navajo (nav)", "nav");
            m_ISO6392.Add("Ndebele, North (nde)", "nde");
            m_ISO6392.Add("Ndebele, South (nbl)", "nbl");
            m_ISO6392.Add("Ndongo (ndo)", "ndo");
            m_ISO6392.Add("Nepali (ne)", "ne");
            m_ISO6392.Add("Nepali (nep)", "nep");
            m_ISO6392.Add("Newari (new)", "new");
            m_ISO6392.Add("Niger-Kordofanian (Other) (nic)", "nic");
            m_ISO6392.Add("Nilo-Saharan (Other) (ssa)", "ssa");
            m_ISO6392.Add("Niuean (niu)", "niu");
            m_ISO6392.Add("Norse, Old (non)", "non");
            m_ISO6392.Add("North American Indian (Other) (nai)", "nai");
            m_ISO6392.Add("Norwegian (no)", "no");
            m_ISO6392.Add("Norwegian (nor)", "nor");
            m_ISO6392.Add("Norwegian (Nynorsk) (nno)", "nno");
            m_ISO6392.Add("Nubian languages (nub)", "nub");
            m_ISO6392.Add("Nyamwezi (nym)", "nym");
            m_ISO6392.Add("Nyanja (nya)", "nya");
            m_ISO6392.Add("Nyankole (nyn)", "nyn");
            m_ISO6392.Add("Nyoro (nyo)", "nyo");
            m_ISO6392.Add("Nzima (nzi)", "nzi");
            m_ISO6392.Add("Ojibwa (oji)", "oji");
            m_ISO6392.Add("Oriya (or)", "or");
            m_ISO6392.Add("Oriya (ori)", "ori");
            m_ISO6392.Add("Oromo (om)", "om");
            m_ISO6392.Add("Oromo (orm)", "orm");
            m_ISO6392.Add("Osage (osa)", "osa");
            m_ISO6392.Add("Ossetic (oss)", "oss");
            m_ISO6392.Add("Otomian languages (oto)", "oto");
            m_ISO6392.Add("Pahlavi (pal)", "pal");
            m_ISO6392.Add("Palauan (pau)", "pau");
            m_ISO6392.Add("Pali (pli)", "pli");
            m_ISO6392.Add("Pampanga (pam)", "pam");
            m_ISO6392.Add("Pangasinan (pag)", "pag");
            m_ISO6392.Add("Panjabi (pa)", "pa");
            m_ISO6392.Add("Panjabi (pan)", "pan");
            m_ISO6392.Add("Papiamento (pap)", "pap");
            m_ISO6392.Add("Papuan-Australian (Other) (paa)", "paa");
            m_ISO6392.Add("Persian (fas)", "fas");
            m_ISO6392.Add("Persian (fa)", "fa");
            m_ISO6392.Add("Persian (per)", "per");
            m_ISO6392.Add("Persian, Old (ca 600 - 400 B.C.) (peo)", "peo");
            m_ISO6392.Add("Phoenician (phn)", "phn");
            m_ISO6392.Add("Polish (pl)", "pl");
            m_ISO6392.Add("Polish (pol)", "pol");
            m_ISO6392.Add("Ponape (pon)", "pon");
            m_ISO6392.Add("Portuguese (pt)", "pt");
            m_ISO6392.Add("Portuguese (por)", "por");
            m_ISO6392.Add("Prakrit languages (pra)", "pra");
            m_ISO6392.Add("Provencal, Old (to 1500) (pro)", "pro");
            m_ISO6392.Add("Pushto (ps)", "ps");
            m_ISO6392.Add("Pushto (pus)", "pus");
            m_ISO6392.Add("Quechua (qu)", "qu");
            m_ISO6392.Add("Quechua (que)", "que");
            m_ISO6392.Add("Rhaeto-Romance (rm)", "rm");
            m_ISO6392.Add("Rhaeto-Romance (roh)", "roh");
            m_ISO6392.Add("Rajasthani (raj)", "raj");
            m_ISO6392.Add("Rarotongan (rar)", "rar");
            m_ISO6392.Add("Romance (Other) (roa)", "roa");
            m_ISO6392.Add("Romanian (ron)", "ron");
            m_ISO6392.Add("Romanian (ro)", "ro");
            m_ISO6392.Add("Romanian (rum)", "rum");
            m_ISO6392.Add("Romany (rom)", "rom");
            m_ISO6392.Add("Rundi (rn)", "rn");
            m_ISO6392.Add("Rundi (run)", "run");
            m_ISO6392.Add("Russian (ru)", "ru");
            m_ISO6392.Add("Russian (rus)", "rus");
            m_ISO6392.Add("Salishan languages (sal)", "sal");
            m_ISO6392.Add("Samaritan Aramaic (sam)", "sam");
            m_ISO6392.Add("Sami languages (smi)", "smi");
            m_ISO6392.Add("Samoan (sm)", "sm");
            m_ISO6392.Add("Samoan (smo)", "smo");
            m_ISO6392.Add("Sandawe (sad)", "sad");
            m_ISO6392.Add("Sango (sg)", "sg");
            m_ISO6392.Add("Sango (sag)", "sag");
            m_ISO6392.Add("Sanskrit (sa)", "sa");
            m_ISO6392.Add("Sanskrit (san)", "san");
            m_ISO6392.Add("Sardinian (srd)", "srd");
            m_ISO6392.Add("Scots (sco)", "sco");
            m_ISO6392.Add("Selkup (sel)", "sel");
            m_ISO6392.Add("Semitic (Other) (sem)", "sem");
            m_ISO6392.Add("Serbo-Croatian (sh)", "sh");
            m_ISO6392.Add("Serbo-Croatian (scr)", "scr");
            m_ISO6392.Add("Serer (srr)", "srr");
            m_ISO6392.Add("Shan (shn)", "shn");
            m_ISO6392.Add("Shona (sn)", "sn");
            m_ISO6392.Add("Shona (sna)", "sna");
            m_ISO6392.Add("Sidamo (sid)", "sid");
            m_ISO6392.Add("Siksika (bla)", "bla");
            m_ISO6392.Add("Sindhi (sd)", "sd");
            m_ISO6392.Add("Sindhi (snd)", "snd");
            m_ISO6392.Add("Singhalese (si)", "si");
            m_ISO6392.Add("Singhalese (sin)", "sin");
            m_ISO6392.Add("Sino-Tibetan (Other) (sit)", "sit");
            m_ISO6392.Add("Siouan languages (sio)", "sio");
            m_ISO6392.Add("Slavic (Other) (sla)", "sla");
            m_ISO6392.Add("Siswant (ss)", "ss");
            m_ISO6392.Add("Siswant (ssw)", "ssw");
            m_ISO6392.Add("Slovak (slk)", "slk");
            m_ISO6392.Add("Slovak (sk)", "sk");
            m_ISO6392.Add("Slovak (slo)", "slo");
            m_ISO6392.Add("Slovenian (sl)", "sl");
            m_ISO6392.Add("Slovenian (slv)", "slv");
            m_ISO6392.Add("Sogdian (sog)", "sog");
            m_ISO6392.Add("Somali (so)", "so");
            m_ISO6392.Add("Somali (som)", "som");
            m_ISO6392.Add("Songhai (son)", "son");
            m_ISO6392.Add("Sorbian languages (wen)", "wen");
            m_ISO6392.Add("Sotho, Northern (nso)", "nso");
            m_ISO6392.Add("Sotho, Southern (st)", "st");
            m_ISO6392.Add("Sotho, Southern (sot)", "sot");
            m_ISO6392.Add("South American Indian (Other) (sai)", "sai");
            m_ISO6392.Add("Spanish (esl)", "esl");
            m_ISO6392.Add("Spanish (es)", "es");
            m_ISO6392.Add("Spanish (spa)", "spa");
            m_ISO6392.Add("Sukuma (suk)", "suk");
            m_ISO6392.Add("Sumerian (sux)", "sux");
            m_ISO6392.Add("Sudanese (su)", "su");
            m_ISO6392.Add("Sudanese (sun)", "sun");
            m_ISO6392.Add("Susu (sus)", "sus");
            m_ISO6392.Add("Swahili (sw)", "sw");
            m_ISO6392.Add("Swahili (swa)", "swa");
            // Shares "ssw" with the "Siswant (ssw)" label. Both are listed in the combo box and
            // both return the same code.
            m_ISO6392.Add("Swazi (ssw)", "ssw");
            m_ISO6392.Add("Swedish (sve)", "sve");
            m_ISO6392.Add("Swedish (sv)", "sv");
            m_ISO6392.Add("Swedish (swe)", "swe");
            m_ISO6392.Add("Syriac (syr)", "syr");
            m_ISO6392.Add("Tagalog (tl)", "tl");
            m_ISO6392.Add("Tagalog (tgl)", "tgl");
            m_ISO6392.Add("Tahitian (tah)", "tah");
            m_ISO6392.Add("Tajik (tg)", "tg");
            m_ISO6392.Add("Tajik (tgk)", "tgk");
            m_ISO6392.Add("Tamashek (tmh)", "tmh");
            m_ISO6392.Add("Tamil (ta)", "ta");
            m_ISO6392.Add("Tamil (tam)", "tam");
            m_ISO6392.Add("Tatar (tt)", "tt");
            m_ISO6392.Add("Tatar (tat)", "tat");
            m_ISO6392.Add("Telugu (te)", "te");
            m_ISO6392.Add("Telugu (tel)", "tel");
            m_ISO6392.Add("Tereno (ter)", "ter");
            m_ISO6392.Add("Thai (th)", "th");
            m_ISO6392.Add("Thai (tha)", "tha");
            m_ISO6392.Add("Tibetan (bod)", "bod");
            m_ISO6392.Add("Tibetan (bo)", "bo");
            m_ISO6392.Add("Tibetan (tib)", "tib");
            m_ISO6392.Add("Tigre (tig)", "tig");
            m_ISO6392.Add("Tigrinya (ti)", "ti");
            m_ISO6392.Add("Tigrinya (tir)", "tir");
            m_ISO6392.Add("Timne (tem)", "tem");
            m_ISO6392.Add("Tivi (tiv)", "tiv");
            m_ISO6392.Add("Tlingit (tli)", "tli");
            // Codes are kept exactly as written, so "to" here and "To" two lines below are
            // different values, and their labels are different keys.
            m_ISO6392.Add("Tonga (Nyasa) (to)", "to");
            m_ISO6392.Add("Tonga (Nyasa) (tog)", "tog");
            // The stored code begins with an upper-case letter. GetISO369Value returns it exactly
            // as stored, with no change of case.
            m_ISO6392.Add("ga (Tonga Islands) (To)", "To");
            m_ISO6392.Add("ga (Tonga Islands) (ton)", "ton");
            m_ISO6392.Add("Truk (tru)", "tru");
            m_ISO6392.Add("Tsimshian (tsi)", "tsi");
            m_ISO6392.Add("Tsonga (ts)", "ts");
            m_ISO6392.Add("Tsonga (tso)", "tso");
            m_ISO6392.Add("Tswana (tn)", "tn");
            m_ISO6392.Add("Tswana (tsn)", "tsn");
            m_ISO6392.Add("Tumbuka (tum)", "tum");
            m_ISO6392.Add("Turkish (tr)", "tr");
            m_ISO6392.Add("Turkish (tur)", "tur");
            m_ISO6392.Add("Turkish, Ottoman (1500 - 1928) (ota)", "ota");
            m_ISO6392.Add("Turkmen (tk)", "tk");
            m_ISO6392.Add("Turkmen (tuk)", "tuk");
            m_ISO6392.Add("Tuvinian (tyv)", "tyv");
            m_ISO6392.Add("Twi (tw)", "tw");
            m_ISO6392.Add("Twi (twi)", "twi");
            m_ISO6392.Add("Ugaritic (uga)", "uga");
            m_ISO6392.Add("Uighur (ug)", "ug");
            m_ISO6392.Add("Uighur (uig)", "uig");
            m_ISO6392.Add("Ukrainian (uk)", "uk");
            m_ISO6392.Add("Ukrainian (ukr)", "ukr");
            m_ISO6392.Add("Umbundu (umb)", "umb");
            // An ordinary entry. An unknown label is not mapped to "und"; GetISO369Value hands it
            // back unchanged.
            m_ISO6392.Add("Undetermined (und)", "und");
            m_ISO6392.Add("Urdu (ur)", "ur");
            m_ISO6392.Add("Urdu (urd)", "urd");
            m_ISO6392.Add("Uzbek (uz)", "uz");
            m_ISO6392.Add("Uzbek (uzb)", "uzb");
            m_ISO6392.Add("Vai (vai)", "vai");
            m_ISO6392.Add("Venda (ven)", "ven");
            m_ISO6392.Add("Vietnamese (vi)", "vi");
            m_ISO6392.Add("Vietnamese (vie)", "vie");
            m_ISO6392.Add("Volapuk (vo)", "vo");
            m_ISO6392.Add("Volapuk (vol)", "vol");
            m_ISO6392.Add("Votic (vot)", "vot");
            m_ISO6392.Add("Wakashan languages (wak)", "wak");
            m_ISO6392.Add("Walamo (wal)", "wal");
            m_ISO6392.Add("Waray (war)", "war");
            m_ISO6392.Add("Washo (was)", "was");
            m_ISO6392.Add("Welsh (cym)", "cym");
            m_ISO6392.Add("Welsh (cy)", "cy");
            m_ISO6392.Add("Welsh (wel)", "wel");
            m_ISO6392.Add("Wolof (wo)", "wo");
            m_ISO6392.Add("Wolof (wol)", "wol");
            m_ISO6392.Add("Xhosa (xh)", "xh");
            m_ISO6392.Add("Xhosa (xho)", "xho");
            m_ISO6392.Add("Yakut (sah)", "sah");
            m_ISO6392.Add("Yao (yao)", "yao");
            m_ISO6392.Add("Yap (yap)", "yap");
            m_ISO6392.Add("Yiddish (yi)", "yi");
            m_ISO6392.Add("Yiddish (yid)", "yid");
            m_ISO6392.Add("Yoruba (yo)", "yo");
            m_ISO6392.Add("Yoruba (yor)", "yor");
            m_ISO6392.Add("Zapotec (zap)", "zap");
            m_ISO6392.Add("Zenaga (zen)", "zen");
            m_ISO6392.Add("Zhuang (za)", "za");
            m_ISO6392.Add("Zhuang (zha)", "zha");
            m_ISO6392.Add("Zulu (zu)", "zu");
            m_ISO6392.Add("Zulu (zul)", "zul");
            // Last language entry. As with the other tables, a new label that repeats an existing
            // key makes Add throw before the combo box is cleared.
            m_ISO6392.Add("Zuni (zun)", "zun");

            // Clearing first keeps a repeated call from appending a second copy of every language
            // label.
            comboBox.Items.Clear();
            // Only the keys go into the combo box, so each row's text is the exact string
            // GetISO369Value looks up.
            foreach (string isoKey in m_ISO6392.Keys)
            {
                item = isoKey;
                comboBox.Items.Add(item);
            }
        }


        /// <summary>
        /// Get ISO 639-2 value from list. If key doesn't exist, function will return key parameter.
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static string GetISO369Value(string key)
        {
            // Reads m_ISO6392, the table built by InitializeISO6392Combo, which has to run first
            // or the lookup below throws NullReferenceException.
            string value = null;

            // Exact, case-sensitive match on the full label. A null key throws
            // ArgumentNullException.
            if (m_ISO6392.ContainsKey(key))
            {
                value = string.Empty;
                // TryGetValue replaces the empty string. For "English (eng)" the result is "eng".
                m_ISO6392.TryGetValue(key, out value);

                return value;
            }

            // A bare code or unknown text comes back as passed, so both "eng" and "English" return
            // themselves.
            return key;
        }
    }
}
