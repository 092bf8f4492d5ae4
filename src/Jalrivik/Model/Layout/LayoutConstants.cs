/*
 * Holds two lookup tables, built once when the class is first used, that map an item layout or an
 * action type to the names of the fields a content item or action definition must carry for it.
 * The static constructor fills both dictionaries with one new list per key. Lists are never shared
 * between keys, even where their contents match, as for the two icon layouts. Only the keys
 * assigned below have entries.
 */
using System.Collections.Generic;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace Jalrivik.Model.Layout
{
  public static class layoutConstants {
    /// <summary>
    /// Each list keeps the order its names were added, e.g. SIMPLE_AUDIO_PLAYER maps to "title"
    /// then "length".
    /// </summary>
    public static Dictionary<ItemLayout, List<string>> kContentItemRequiredFieldsForItemLayout;
    public static Dictionary<ActionType, List<string>> kActionTypeRequiredFieldsForActionDefinition;
    /// <summary>
    /// C# runs this once, before the first access to either field, so readers see the filled
    /// tables. Indexer assignment replaces any earlier value for a key instead of throwing on a
    /// duplicate.
    /// </summary>
    static layoutConstants () {
      kContentItemRequiredFieldsForItemLayout = new Dictionary<ItemLayout, List<string>>();
      kActionTypeRequiredFieldsForActionDefinition = new Dictionary<ActionType, List<string>>();
      List<string> temp0 = new List<string>();
      temp0.Add("title");
      kContentItemRequiredFieldsForItemLayout[ItemLayout.TITLE_WITH_BACKGROUND] = temp0;
      List<string> temp1 = new List<string>();
      temp1.Add("thumb");
      kContentItemRequiredFieldsForItemLayout[ItemLayout.ONLY_THUMB] = temp1;
      List<string> temp2 = new List<string>();
      temp2.Add("title");
      temp2.Add("length");
      kContentItemRequiredFieldsForItemLayout[ItemLayout.SIMPLE_AUDIO_PLAYER] = temp2;
      List<string> temp3 = new List<string>();
      temp3.Add("title");
      temp3.Add("category");
      temp3.Add("categoryLabel");
      temp3.Add("categoryName");
      temp3.Add("rating");
      kContentItemRequiredFieldsForItemLayout[ItemLayout.DETAILED_AUDIO_PLAYER] = temp3;
      List<string> temp4 = new List<string>();
      temp4.Add("title");
      temp4.Add("categoryLabel");
      temp4.Add("rating");
      temp4.Add("thumb");
      kContentItemRequiredFieldsForItemLayout[ItemLayout.DETAILED_THUMB] = temp4;
      List<string> temp5 = new List<string>();
      temp5.Add("title");
      temp5.Add("thumb");
      temp5.Add("storyBadgeIcon");
      temp5.Add("storyBadgeTitle");
      kContentItemRequiredFieldsForItemLayout[ItemLayout.DETAILED_THUMB_WIDE_BADGED] = temp5;
      List<string> temp6 = new List<string>();
      temp6.Add("title");
      temp6.Add("thumb");
      temp6.Add("featuredBadgeIcon");
      temp6.Add("featuredBadgeTitle");
      temp6.Add("featuredBadgeDescription");
      kContentItemRequiredFieldsForItemLayout[ItemLayout.DETAILED_RIGHT_THUMB_BADGED] = temp6;
      List<string> temp7 = new List<string>();
      temp7.Add("title");
      temp7.Add("icon");
      kContentItemRequiredFieldsForItemLayout[ItemLayout.ICON_OVER_TITLE] = temp7;
      List<string> temp8 = new List<string>();
      temp8.Add("title");
      temp8.Add("icon");
      kContentItemRequiredFieldsForItemLayout[ItemLayout.ICON_BY_TITLE] = temp8;
      // Action types start here in the second table. A layout or action type not listed has no
      // entry, so an indexer lookup for it throws KeyNotFoundException and TryGetValue returns
      // false.
      List<string> temp9 = new List<string>();
      temp9.Add("url");
      temp9.Add("browseLayout");
      temp9.Add("browseLayoutParams");
      kActionTypeRequiredFieldsForActionDefinition[ActionType.BROWSE_ACTION] = temp9;
      List<string> temp10 = new List<string>();
      temp10.Add("previewLayout");
      temp10.Add("previewLayoutParams");
      kActionTypeRequiredFieldsForActionDefinition[ActionType.PREVIEW_ACTION] = temp10;
      List<string> temp11 = new List<string>();
      temp11.Add("url");
      kActionTypeRequiredFieldsForActionDefinition[ActionType.SHARE_URL_ACTION] = temp11;
      List<string> temp12 = new List<string>();
      temp12.Add("url");
      kActionTypeRequiredFieldsForActionDefinition[ActionType.LINK_ACTION] = temp12;
    }
  }

}
