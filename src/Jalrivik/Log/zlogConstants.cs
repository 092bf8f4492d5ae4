/*
 * Builds fixed lookup tables for log records: thirteen sbyte levels mapped to a payload kind, the
 * field names every event must carry, the extra field names for each event type, and a payload
 * type name for a smaller set of event types. All four collections are public static fields. Their
 * initializers create them empty, and the static constructor fills them. The runtime runs that
 * constructor before any member is first used, so readers see filled tables without calling
 * anything. The class only holds data; no code here checks a record against these tables. A key
 * that is never assigned is absent: the dictionary indexer throws KeyNotFoundException for it, and
 * TryGetValue returns false.
 */
using System.Collections.Generic;

namespace Jalrivik.Log
{
    /// <summary>
    /// Holds only static data; as a static class it cannot be instantiated, and every table is
    /// reached through the class name.
    /// </summary>
    public static class zlogConstants
    {
        /// <summary>
        /// Keyed by sbyte level, with keys 1 through 13 filled below and no others; the value is
        /// one of four kind strings, so many levels share one value. A caller holding an int level
        /// must cast it to sbyte before lookup, and an unchecked cast of a value above 127 wraps to
        /// a negative key.
        /// </summary>
        public static Dictionary<sbyte, string> levelPayloadType = new Dictionary<sbyte, string>();
        /// <summary>
        /// Field names that apply to every event whatever its type; as a List rather than a set,
        /// Contains is a linear scan and a repeated Add would store a name twice. None of these six
        /// names appears in any per-type list below, so joining this list with a per-type list
        /// gives no duplicates.
        /// </summary>
        public static List<string> commonRequiredEventFields = new List<string>();
        /// <summary>
        /// Maps an event type to its own field names; each list is a separate instance, so changing
        /// one type's list leaves the others untouched even where the contents match. Entries
        /// written with a leading '?' keep that character in the string, so an exact comparison
        /// with 'params' does not match '?params'.
        /// </summary>
        public static Dictionary<EventType, List<string>> requiredEventFieldsPerEventType = new Dictionary<EventType, List<string>>();
        /// <summary>
        /// Holds an entry only for event types whose field list includes 'payload'; other event
        /// types have none, so TryGetValue is how to ask whether one exists.
        /// </summary>
        public static Dictionary<EventType, string> payloadTypePerEventType = new Dictionary<EventType, string>();

        /// <summary>
        /// Runs once, before the first access to any static member and after the field initializers
        /// have created the empty collections, so every write here lands in an existing object.
        /// Writes use the indexer setter, which replaces the value on a repeated key instead of
        /// throwing as Dictionary.Add would; a duplicated key below would silently keep the later
        /// value.
        /// </summary>
        static zlogConstants()
        {
            // Levels 1 to 6 and 9 to 12 map to 'Message', so 7, 8 and 13 are the only levels with
            // another kind. For example, a lookup of level 10 returns 'Message', and a lookup of
            // level 13 returns 'Gauge'.
            levelPayloadType[(sbyte)1]  = "Message";
            levelPayloadType[(sbyte)2]  = "Message";
            levelPayloadType[(sbyte)3]  = "Message";
            levelPayloadType[(sbyte)4]  = "Message";
            levelPayloadType[(sbyte)5]  = "Message";
            levelPayloadType[(sbyte)6]  = "Message";
            // Level 7 is the only level mapped to 'Event', and level 8 is the only one mapped to
            // 'Counter'.
            levelPayloadType[(sbyte)7]  = "Event";
            levelPayloadType[(sbyte)8]  = "Counter";
            levelPayloadType[(sbyte)9]  = "Message";
            levelPayloadType[(sbyte)10] = "Message";
            levelPayloadType[(sbyte)11] = "Message";
            levelPayloadType[(sbyte)12] = "Message";
            // Level 13 is the highest key; 0, negative values and 14 and above are absent, so the
            // indexer throws for them.
            levelPayloadType[(sbyte)13] = "Gauge";

            // The list keeps insertion order, so index 0 is 'level' and index 5 is 'platform'; any
            // code that reads these names by position depends on this order.
            commonRequiredEventFields.Add("level");
            commonRequiredEventFields.Add("type");
            commonRequiredEventFields.Add("timestamp");
            commonRequiredEventFields.Add("serverTimestamp");
            commonRequiredEventFields.Add("zid");
            commonRequiredEventFields.Add("platform");

            // CLICK mixes bare and '?'-prefixed names: 'item' and 'click' are stored bare, while
            // '?target' and '?params' keep the prefix. CONVERT stores 'target' with no prefix, so
            // the same field name appears in both forms across types.
            requiredEventFieldsPerEventType[EventType.CLICK] = new List<string>
            {
                "item", "click", "?target", "?params"
            };
            // BROWSE and SEARCH hold identical contents, 'params' then 'shown', in separate list
            // objects.
            requiredEventFieldsPerEventType[EventType.BROWSE] = new List<string>
            {
                "params", "shown"
            };
            requiredEventFieldsPerEventType[EventType.DOWNLOAD] = new List<string>
            {
                "item", "?params"
            };
            requiredEventFieldsPerEventType[EventType.APPLY] = new List<string>
            {
                "item", "subtype", "?params"
            };
            requiredEventFieldsPerEventType[EventType.PREVIEW] = new List<string>
            {
                "item", "?params"
            };
            requiredEventFieldsPerEventType[EventType.SEARCH] = new List<string>
            {
                "params", "shown"
            };
            requiredEventFieldsPerEventType[EventType.SHARE] = new List<string>
            {
                "item", "?params"
            };
            requiredEventFieldsPerEventType[EventType.STARTUP] = new List<string>
            {
                "startup"
            };
            requiredEventFieldsPerEventType[EventType.UPLOAD] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.VOTE] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.INVENTORY] = new List<string>
            {
                "shown"
            };
            requiredEventFieldsPerEventType[EventType.INSTALL] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.START] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.REFER] = new List<string>
            {
                "item", "?params"
            };
            requiredEventFieldsPerEventType[EventType.CONVERT] = new List<string>
            {
                "item", "subtype", "target"
            };
            requiredEventFieldsPerEventType[EventType.UNINSTALL] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.FAST_UNINSTALL] = new List<string>
            {
                "item"
            };
            // IMPRESSION has five entries, and 'shown' is the only one without the '?' prefix, so
            // counting only bare names gives one here.
            requiredEventFieldsPerEventType[EventType.IMPRESSION] = new List<string>
            {
                "?params", "shown", "?pageUri", "?referrerUri", "?pageFragment"
            };
            requiredEventFieldsPerEventType[EventType.UPGRADE] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.ENQUEUE] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.SLOW_UNINSTALL] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.FRESH_INSTALL] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.SEARCH_COUNT] = new List<string>
            {
                "counts"
            };
            requiredEventFieldsPerEventType[EventType.SOCIAL_CONNECT] = new List<string>
            {
                "socialNetwork"
            };
            // LOGIN is the only type whose list names 'newZid', in addition to the 'zid' in the
            // common list; SOCIAL_CONNECT and LOGOUT carry 'socialNetwork' alone.
            requiredEventFieldsPerEventType[EventType.LOGIN] = new List<string>
            {
                "socialNetwork", "newZid"
            };
            requiredEventFieldsPerEventType[EventType.LOGOUT] = new List<string>
            {
                "socialNetwork"
            };
            requiredEventFieldsPerEventType[EventType.CREATE_LIST] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.DELETE_LIST] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.ADD_TO_LIST] = new List<string>
            {
                "item", "target"
            };
            requiredEventFieldsPerEventType[EventType.REMOVE_FROM_LIST] = new List<string>
            {
                "item", "target"
            };
            requiredEventFieldsPerEventType[EventType.FOLLOW_LIST] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.UNFOLLOW_LIST] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.PUBLISH_LIST] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.UNPUBLISH_LIST] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.APP_RESUME] = new List<string>
            {
                "sessionInfo"
            };
            requiredEventFieldsPerEventType[EventType.APP_SUSPEND] = new List<string>
            {
                "sessionInfo"
            };
            requiredEventFieldsPerEventType[EventType.SET_ICON] = new List<string>
            {
                "item", "target"
            };
            requiredEventFieldsPerEventType[EventType.CHOOSE_TARGET] = new List<string>
            {
                "item", "shown"
            };
            requiredEventFieldsPerEventType[EventType.SHOW_MESSAGE] = new List<string>
            {
                "messageId"
            };
            requiredEventFieldsPerEventType[EventType.CLICK_MESSAGE] = new List<string>
            {
                "messageId", "messageState"
            };
            requiredEventFieldsPerEventType[EventType.CONFIG_REQUEST] = new List<string>
            {
                "configInfo"
            };
            requiredEventFieldsPerEventType[EventType.CLOSE] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.RECEIVE] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.LAUNCH] = new List<string>
            {
                "item", "target"
            };
            requiredEventFieldsPerEventType[EventType.VIEW_CONTENTS] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.PASSIVE_VIEW] = new List<string>
            {
                "item"
            };
            // PURCHASE is the first of thirteen types whose list contains 'payload', the last
            // being FINISHED_PRACTICE_RACE. Exactly these thirteen get a payload type name at the
            // end of this constructor, so adding 'payload' to another type's list without a
            // matching entry there breaks that pairing.
            requiredEventFieldsPerEventType[EventType.PURCHASE] = new List<string>
            {
                "item", "payload"
            };
            requiredEventFieldsPerEventType[EventType.REGISTER_ACCOUNT] = new List<string>
            {
                "payload"
            };
            // The challenge types, the matched race types and the practice race types all list
            // 'item', 'target' and 'payload' in that order; LEVEL_UP and REGISTER_ACCOUNT list
            // 'payload' alone.
            requiredEventFieldsPerEventType[EventType.NEW_CHALLENGE] = new List<string>
            {
                "item", "target", "payload"
            };
            requiredEventFieldsPerEventType[EventType.ACCEPT_CHALLENGE] = new List<string>
            {
                "item", "target", "payload"
            };
            requiredEventFieldsPerEventType[EventType.DECLINE_CHALLENGE] = new List<string>
            {
                "item", "target", "payload"
            };
            requiredEventFieldsPerEventType[EventType.CHALLENGE_RESULT] = new List<string>
            {
                "item", "target", "payload"
            };
            requiredEventFieldsPerEventType[EventType.START_MATCHED_RACE] = new List<string>
            {
                "item", "target", "payload"
            };
            requiredEventFieldsPerEventType[EventType.MATCHED_RACE_RESULT] = new List<string>
            {
                "item", "target", "payload"
            };
            requiredEventFieldsPerEventType[EventType.QUIT_RACE] = new List<string>
            {
                "item", "target", "payload"
            };
            requiredEventFieldsPerEventType[EventType.LEVEL_UP] = new List<string>
            {
                "payload"
            };
            requiredEventFieldsPerEventType[EventType.START_PRACTICE_RACE] = new List<string>
            {
                "item", "target", "payload"
            };
            requiredEventFieldsPerEventType[EventType.QUIT_PRACTICE_RACE] = new List<string>
            {
                "item", "target", "payload"
            };
            requiredEventFieldsPerEventType[EventType.FINISHED_PRACTICE_RACE] = new List<string>
            {
                "item", "target", "payload"
            };
            requiredEventFieldsPerEventType[EventType.ACCEPT_PERMISSION] = new List<string>
            {
                "permission"
            };
            requiredEventFieldsPerEventType[EventType.DECLINE_PERMISSION] = new List<string>
            {
                "permission"
            };
            requiredEventFieldsPerEventType[EventType.CROP_IMAGE] = new List<string>
            {
                "item", "crop"
            };
            requiredEventFieldsPerEventType[EventType.ADJUST_IMAGE] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.PAGE_VIEW] = new List<string>
            {
                "pageUri", "?referrerUri"
            };
            // PAGE_IMPR adds 'activeTime', 'duration' and 'timers' to PAGE_VIEW's two entries;
            // PAGE_NOOP below leaves out 'activeTime' but keeps the rest.
            requiredEventFieldsPerEventType[EventType.PAGE_IMPR] = new List<string>
            {
                "pageUri", "?referrerUri", "activeTime", "duration", "timers"
            };
            requiredEventFieldsPerEventType[EventType.PAGE_NOOP] = new List<string>
            {
                "pageUri", "?referrerUri", "duration", "timers"
            };
            requiredEventFieldsPerEventType[EventType.SMRT_SEND_INTENT] = new List<string>
            {
                "item", "target"
            };
            requiredEventFieldsPerEventType[EventType.SMRT_SEND] = new List<string>
            {
                "item", "target"
            };
            requiredEventFieldsPerEventType[EventType.SMRT_SEND_CANCEL] = new List<string>
            {
                "item", "target"
            };
            requiredEventFieldsPerEventType[EventType.SMRT_RECEIVE] = new List<string>
            {
                "item", "target"
            };
            requiredEventFieldsPerEventType[EventType.SMRT_RECEIVE_ACCEPT] = new List<string>
            {
                "item", "target"
            };
            requiredEventFieldsPerEventType[EventType.SMRT_RECEIVE_CANCEL] = new List<string>
            {
                "item", "target"
            };
            requiredEventFieldsPerEventType[EventType.SMRT_CLICK_SHARE] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.SMRT_VIEW_VALUE_PROP] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.SMRT_VIEW_VERIFICATION_SCREEN] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.SMRT_SENT_VERIFICATION_CODE] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.SMRT_CANCEL_VERIFICATION] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.SMRT_PHONE_VERIFIED] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.SMRT_VALUE_PROP_OK] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.SMRT_VALUE_PROP_CANCEL] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.DISCARD_EDIT] = new List<string>
            {
                "item"
            };
            requiredEventFieldsPerEventType[EventType.SWIPE_PREVIEW] = new List<string>
            {
                "item", "target"
            };
            // REFERRED_INSTALL is the last type assigned and the only one listing 'referrerSource'
            // and 'referrerCampaign'. An event type not assigned in this constructor has no key in
            // the dictionary.
            requiredEventFieldsPerEventType[EventType.REFERRED_INSTALL] = new List<string>
            {
                "item", "referrerSource", "referrerCampaign"
            };

            // Payload types per event type, for specific events only
            payloadTypePerEventType[EventType.PURCHASE]         = "currency.PurchaseInfo";
            // The map is many to one: the four challenge types share one value,
            // MATCHED_RACE_RESULT and QUIT_RACE share another, and every other type except
            // PURCHASE maps to the string ending in BelberenLogUserAction. PURCHASE's value has a
            // different prefix before the dot from all the others.
            payloadTypePerEventType[EventType.REGISTER_ACCOUNT] = "belberen_log.BelberenLogUserAction";
            payloadTypePerEventType[EventType.NEW_CHALLENGE]    = "belberen_log.BelberenLogChallenge";
            payloadTypePerEventType[EventType.ACCEPT_CHALLENGE] = "belberen_log.BelberenLogChallenge";
            payloadTypePerEventType[EventType.DECLINE_CHALLENGE] = "belberen_log.BelberenLogChallenge";
            payloadTypePerEventType[EventType.CHALLENGE_RESULT] = "belberen_log.BelberenLogChallenge";
            payloadTypePerEventType[EventType.START_MATCHED_RACE] = "belberen_log.BelberenLogUserAction";
            payloadTypePerEventType[EventType.MATCHED_RACE_RESULT] = "belberen_log.BelberenLogMatchedRace";
            payloadTypePerEventType[EventType.QUIT_RACE]        = "belberen_log.BelberenLogMatchedRace";
            payloadTypePerEventType[EventType.LEVEL_UP] = "belberen_log.BelberenLogUserAction";
            payloadTypePerEventType[EventType.START_PRACTICE_RACE] = "belberen_log.BelberenLogUserAction";
            payloadTypePerEventType[EventType.QUIT_PRACTICE_RACE] = "belberen_log.BelberenLogUserAction";
            payloadTypePerEventType[EventType.FINISHED_PRACTICE_RACE] = "belberen_log.BelberenLogUserAction";
        }
    }
}
