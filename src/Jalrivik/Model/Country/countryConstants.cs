/*
 * Builds a fixed lookup from CountryId values to English country and territory names. The static
 * constructor fills it once, before the class is first used, and callers then read it through the
 * public countryNames dictionary; nothing else in the class touches it. A key that was never
 * assigned below has no entry: an indexer lookup on it throws KeyNotFoundException, while
 * TryGetValue returns false.
 */
using System.Collections.Generic;

namespace Jalrivik.Model.Country {
  /// <summary>
  /// A static holder with no instance state; its only data is the dictionary filled in the type
  /// initializer.
  /// </summary>
  public static class countryConstants
  {
    /// <summary>
    /// Keyed by the CountryId enum, so lookups compare enum values rather than strings. The field
    /// is public and not readonly, so any caller can reassign it or add, change and remove entries,
    /// and every other reader in the process sees those changes.
    /// </summary>
    public static Dictionary<CountryId, string> countryNames;

    /// <summary>
    /// The runtime runs this once, on first access to any static member of the class, and makes
    /// other threads wait until it finishes, so readers never see a half-filled table. If it threw,
    /// every later use of the type would fail with TypeInitializationException.
    /// </summary>
    static countryConstants ()
    {
      // Created empty with the default capacity and grown as the entries below are added, so no
      // size has to be kept in step with the list.
      countryNames = new Dictionary<CountryId, string>();
      // Entries use indexer assignment rather than Add, so a key repeated later in the list
      // overwrites the earlier name instead of throwing, and the last assignment for a key wins.
      // For example, a second line for CountryId.ID_AF would replace the name set here.
      countryNames[CountryId.ID_AF] = "Afghanistan";
      countryNames[CountryId.ID_AL] = "Albania";
      countryNames[CountryId.ID_DZ] = "Algeria";
      countryNames[CountryId.ID_AD] = "Andorra";
      countryNames[CountryId.ID_AO] = "Angola";
      countryNames[CountryId.ID_AI] = "Anguilla";
      countryNames[CountryId.ID_AR] = "Argentina";
      countryNames[CountryId.ID_AM] = "Armenia";
      countryNames[CountryId.ID_AW] = "Aruba";
      countryNames[CountryId.ID_AG] = "Antigua and Barbuda";
      countryNames[CountryId.ID_AU] = "Australia";
      countryNames[CountryId.ID_AT] = "Austria";
      countryNames[CountryId.ID_AZ] = "Azerbaijan";
      countryNames[CountryId.ID_BS] = "Bahamas";
      countryNames[CountryId.ID_BH] = "Bahrain";
      countryNames[CountryId.ID_BD] = "Bangladesh";
      countryNames[CountryId.ID_BB] = "Barbados";
      countryNames[CountryId.ID_BY] = "Belarus";
      countryNames[CountryId.ID_BE] = "Belgium";
      countryNames[CountryId.ID_BZ] = "Belize";
      countryNames[CountryId.ID_BJ] = "Benin";
      countryNames[CountryId.ID_BM] = "Bermuda";
      countryNames[CountryId.ID_BT] = "Bhutan";
      countryNames[CountryId.ID_BO] = "Bolivia";
      countryNames[CountryId.ID_BA] = "Bosnia and Herzegovina";
      countryNames[CountryId.ID_BW] = "Botswana";
      countryNames[CountryId.ID_BR] = "Brazil";
      countryNames[CountryId.ID_VG] = "British Virgin Islands";
      countryNames[CountryId.ID_BN] = "Brunei Darussalam";
      countryNames[CountryId.ID_BG] = "Bulgaria";
      countryNames[CountryId.ID_BF] = "Burkina Faso";
      // The entries run mostly in alphabetical order of the name, yet this one sits among the B
      // names. Position in the list has no effect on lookup; it only affects the order in which
      // enumerating the dictionary happens to return entries, and Dictionary does not promise that
      // order.
      countryNames[CountryId.ID_MM] = "Myanmar";
      countryNames[CountryId.ID_BI] = "Burundi";
      countryNames[CountryId.ID_KH] = "Cambodia";
      countryNames[CountryId.ID_CM] = "Cameroon";
      countryNames[CountryId.ID_CA] = "Canada";
      countryNames[CountryId.ID_CV] = "Cape Verde";
      countryNames[CountryId.ID_KY] = "Cayman Islands";
      countryNames[CountryId.ID_CF] = "Central African Republic";
      countryNames[CountryId.ID_TD] = "Chad";
      countryNames[CountryId.ID_CL] = "Chile";
      countryNames[CountryId.ID_CN] = "China";
      countryNames[CountryId.ID_CO] = "Colombia";
      countryNames[CountryId.ID_KM] = "Comoros";
      // ID_CG and ID_CD are distinct keys with distinct names, so both entries coexist; two
      // similar names never collide because only the key decides the slot.
      countryNames[CountryId.ID_CG] = "Republic of the Congo";
      countryNames[CountryId.ID_CK] = "Cook Islands";
      countryNames[CountryId.ID_CR] = "Costa Rica";
      countryNames[CountryId.ID_HR] = "Croatia";
      countryNames[CountryId.ID_CU] = "Cuba";
      countryNames[CountryId.ID_CY] = "Cyprus";
      countryNames[CountryId.ID_CZ] = "Czech Republic";
      countryNames[CountryId.ID_CD] = "Democratic Republic of the Congo";
      countryNames[CountryId.ID_DK] = "Denmark";
      countryNames[CountryId.ID_DJ] = "Djibouti";
      countryNames[CountryId.ID_DM] = "Dominica";
      countryNames[CountryId.ID_DO] = "Dominican Republic";
      countryNames[CountryId.ID_TL] = "East Timor";
      countryNames[CountryId.ID_EC] = "Ecuador";
      countryNames[CountryId.ID_EG] = "Egypt";
      countryNames[CountryId.ID_SV] = "El Salvador";
      countryNames[CountryId.ID_GQ] = "Equatorial Guinea";
      countryNames[CountryId.ID_ER] = "Eritrea";
      countryNames[CountryId.ID_EE] = "Estonia";
      countryNames[CountryId.ID_FK] = "Falkland Islands";
      countryNames[CountryId.ID_FO] = "Faroe Islands";
      countryNames[CountryId.ID_FJ] = "Fiji";
      countryNames[CountryId.ID_FI] = "Finland";
      countryNames[CountryId.ID_FR] = "France";
      countryNames[CountryId.ID_GF] = "French Guiana";
      countryNames[CountryId.ID_PF] = "French Polynesia";
      // The table only pairs enum members with names. It does not parse or check the letters after
      // ID_, so turning a two-letter code into a key is left to whatever code maps text onto
      // CountryId.
      countryNames[CountryId.ID_ZX] = "French West Indies";
      countryNames[CountryId.ID_GA] = "Gabon";
      countryNames[CountryId.ID_GM] = "Gambia";
      countryNames[CountryId.ID_GE] = "Georgia";
      countryNames[CountryId.ID_DE] = "Germany";
      countryNames[CountryId.ID_GH] = "Ghana";
      countryNames[CountryId.ID_GI] = "Gibraltar";
      countryNames[CountryId.ID_GR] = "Greece";
      countryNames[CountryId.ID_GL] = "Greenland";
      countryNames[CountryId.ID_GD] = "Grenada";
      countryNames[CountryId.ID_GU] = "Guam";
      countryNames[CountryId.ID_GT] = "Guatemala";
      countryNames[CountryId.ID_GG] = "Guernsey";
      countryNames[CountryId.ID_GN] = "Guinea";
      countryNames[CountryId.ID_GW] = "Guinea-Bissau";
      countryNames[CountryId.ID_GY] = "Guyana";
      countryNames[CountryId.ID_HN] = "Honduras";
      // Names are stored as finished text, including qualifiers in parentheses, and a lookup
      // returns this exact string with no formatting applied; changing the text here changes what
      // every reader receives.
      countryNames[CountryId.ID_HK] = "Hong Kong (China)";
      countryNames[CountryId.ID_HU] = "Hungary";
      countryNames[CountryId.ID_IS] = "Iceland";
      countryNames[CountryId.ID_IN] = "India";
      countryNames[CountryId.ID_ID] = "Indonesia";
      countryNames[CountryId.ID_IR] = "Iran";
      countryNames[CountryId.ID_IQ] = "Iraq";
      countryNames[CountryId.ID_IE] = "Ireland";
      countryNames[CountryId.ID_IM] = "Isle of Man";
      countryNames[CountryId.ID_IL] = "Israel";
      countryNames[CountryId.ID_IT] = "Italy";
      countryNames[CountryId.ID_CI] = "Cote d'Ivoire";
      countryNames[CountryId.ID_JM] = "Jamaica";
      countryNames[CountryId.ID_JP] = "Japan";
      countryNames[CountryId.ID_JE] = "Jersey";
      countryNames[CountryId.ID_JO] = "Jordan";
      countryNames[CountryId.ID_KZ] = "Kazakhstan";
      countryNames[CountryId.ID_KE] = "Kenya";
      countryNames[CountryId.ID_KI] = "Kiribati";
      countryNames[CountryId.ID_KP] = "North Korea";
      countryNames[CountryId.ID_KW] = "Kuwait";
      countryNames[CountryId.ID_KG] = "Kyrgyzstan";
      countryNames[CountryId.ID_LA] = "Laos";
      countryNames[CountryId.ID_LV] = "Latvia";
      countryNames[CountryId.ID_LB] = "Lebanon";
      countryNames[CountryId.ID_LS] = "Lesotho";
      countryNames[CountryId.ID_LR] = "Liberia";
      countryNames[CountryId.ID_LY] = "Libya";
      countryNames[CountryId.ID_LI] = "Liechtenstein";
      countryNames[CountryId.ID_LT] = "Lithuania";
      countryNames[CountryId.ID_LU] = "Luxembourg";
      countryNames[CountryId.ID_MO] = "Macau (China)";
      countryNames[CountryId.ID_MK] = "Macedonia, Republic of";
      countryNames[CountryId.ID_MG] = "Madagascar";
      countryNames[CountryId.ID_MW] = "Malawi";
      countryNames[CountryId.ID_MY] = "Malaysia";
      countryNames[CountryId.ID_MV] = "Maldives";
      countryNames[CountryId.ID_ML] = "Mali";
      countryNames[CountryId.ID_MT] = "Malta";
      countryNames[CountryId.ID_MR] = "Mauritania";
      countryNames[CountryId.ID_MU] = "Mauritius";
      countryNames[CountryId.ID_MX] = "Mexico";
      countryNames[CountryId.ID_FM] = "Micronesia";
      countryNames[CountryId.ID_MD] = "Moldova";
      countryNames[CountryId.ID_MC] = "Monaco";
      countryNames[CountryId.ID_MN] = "Mongolia";
      countryNames[CountryId.ID_MS] = "Montserrat";
      countryNames[CountryId.ID_MA] = "Morocco";
      countryNames[CountryId.ID_MZ] = "Mozambique";
      countryNames[CountryId.ID_NA] = "Namibia";
      countryNames[CountryId.ID_NP] = "Nepal";
      countryNames[CountryId.ID_NL] = "Netherlands";
      countryNames[CountryId.ID_AN] = "Netherlands Antilles";
      countryNames[CountryId.ID_NC] = "New Caledonia";
      countryNames[CountryId.ID_NZ] = "New Zealand";
      countryNames[CountryId.ID_NI] = "Nicaragua";
      countryNames[CountryId.ID_NE] = "Niger";
      countryNames[CountryId.ID_NG] = "Nigeria";
      countryNames[CountryId.ID_NO] = "Norway";
      countryNames[CountryId.ID_OM] = "Oman";
      countryNames[CountryId.ID_PK] = "Pakistan";
      countryNames[CountryId.ID_PS] = "Palestinian Territory";
      countryNames[CountryId.ID_PA] = "Panama";
      countryNames[CountryId.ID_PG] = "Papua New Guinea";
      countryNames[CountryId.ID_PY] = "Paraguay";
      countryNames[CountryId.ID_PE] = "Peru";
      countryNames[CountryId.ID_PH] = "Philippines";
      countryNames[CountryId.ID_PL] = "Poland";
      countryNames[CountryId.ID_PT] = "Portugal";
      countryNames[CountryId.ID_RE] = "Reunion";
      countryNames[CountryId.ID_RO] = "Romania";
      countryNames[CountryId.ID_RU] = "Russia";
      countryNames[CountryId.ID_RW] = "Rwanda";
      countryNames[CountryId.ID_KN] = "Saint Kitts and Nevis";
      countryNames[CountryId.ID_LC] = "Saint Lucia";
      countryNames[CountryId.ID_VC] = "Saint Vincent and the Grenadines";
      countryNames[CountryId.ID_ST] = "Sao Tome and Principe";
      countryNames[CountryId.ID_SA] = "Saudi Arabia";
      countryNames[CountryId.ID_SN] = "Senegal";
      countryNames[CountryId.ID_RS] = "Serbia";
      countryNames[CountryId.ID_SC] = "Seychelles";
      countryNames[CountryId.ID_SL] = "Sierra Leone";
      countryNames[CountryId.ID_SG] = "Singapore";
      countryNames[CountryId.ID_SK] = "Slovakia";
      countryNames[CountryId.ID_SI] = "Slovenia";
      countryNames[CountryId.ID_SO] = "Somalia";
      countryNames[CountryId.ID_ZA] = "South Africa";
      countryNames[CountryId.ID_KR] = "South Korea";
      countryNames[CountryId.ID_ES] = "Spain";
      countryNames[CountryId.ID_LK] = "Sri Lanka";
      countryNames[CountryId.ID_SD] = "Sudan";
      countryNames[CountryId.ID_SR] = "Suriname";
      countryNames[CountryId.ID_SZ] = "Swaziland";
      countryNames[CountryId.ID_SE] = "Sweden";
      countryNames[CountryId.ID_CH] = "Switzerland";
      countryNames[CountryId.ID_SY] = "Syria";
      countryNames[CountryId.ID_TW] = "Taiwan";
      countryNames[CountryId.ID_TJ] = "Tajikistan";
      countryNames[CountryId.ID_TZ] = "Tanzania";
      countryNames[CountryId.ID_TH] = "Thailand";
      countryNames[CountryId.ID_TG] = "Togo";
      countryNames[CountryId.ID_TO] = "Tonga";
      countryNames[CountryId.ID_TT] = "Trinidad and Tobago";
      countryNames[CountryId.ID_TN] = "Tunisia";
      countryNames[CountryId.ID_TR] = "Turkey";
      countryNames[CountryId.ID_TM] = "Turkmenistan";
      countryNames[CountryId.ID_TC] = "Turks and Caicos Islands";
      countryNames[CountryId.ID_UG] = "Uganda";
      countryNames[CountryId.ID_UA] = "Ukraine";
      countryNames[CountryId.ID_AE] = "United Arab Emirates";
      countryNames[CountryId.ID_GB] = "United Kingdom";
      countryNames[CountryId.ID_US] = "United States";
      countryNames[CountryId.ID_UY] = "Uruguay";
      countryNames[CountryId.ID_UZ] = "Uzbekistan";
      countryNames[CountryId.ID_VU] = "Vanuatu";
      countryNames[CountryId.ID_VE] = "Venezuela";
      countryNames[CountryId.ID_VN] = "Vietnam";
      countryNames[CountryId.ID_YE] = "Yemen";
      countryNames[CountryId.ID_ZM] = "Zambia";
      countryNames[CountryId.ID_ZW] = "Zimbabwe";
      // From here on, entries are appended after the alphabetical run instead of being placed by
      // name. With indexer assignment this does not affect lookups, so a new entry can go anywhere
      // in the list as long as each key appears once.
      countryNames[CountryId.ID_ME] = "Montenegro";
      countryNames[CountryId.ID_QA] = "Qatar";
      countryNames[CountryId.ID_PR] = "Puerto Rico";
      // After this last assignment the table is complete, and there is no fallback name for a
      // missing key. A caller that formats an arbitrary CountryId should check with ContainsKey or
      // TryGetValue first.
      countryNames[CountryId.ID_SS] = "South Sudan";
    }
  }
}
