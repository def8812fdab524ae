/*
 * Extension helpers for collections and for dictionaries that hold strings. They cover
 * null-skipping adds, checks for several keys at once, lookups that fall back to a default, and
 * typed lookups that parse the stored text. The non-nullable numeric lookups pass the default's
 * own text through GetValue and then through the string parsers in SystemExtensions, so a missing
 * key and unparsable text both end in the default. SliceDictionaryForKeys changes its input,
 * taking one queued value per key out of the dictionary's lists.
 */
namespace System.Collections.Generic {
    using System.ComponentModel.DataAnnotations;

    public static class SystemCollectionsExtensions {
        /// <summary>
        /// Null values are skipped silently; for a non-nullable value type the check never fails,
        /// so every value is added.
        /// </summary>
        public static void AddNullSafe<TKey>(this ICollection<TKey> list, TKey value) {
            if(value!=null) list.Add(value);
        }
        /// <summary>
        /// Counts hits instead of exiting early, so every key is probed; an empty keys array gives
        /// 0 == 0 and returns true.
        /// </summary>
        public static bool ContainsAllKeys<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, params TKey[] keys) {
            var c = 0;
            foreach (var key in keys) {
                if (dictionary.ContainsKey(key)) c++;
            }
            return c == keys.Length;
        }
        /// <summary>
        /// Stops at the first present key; with no keys it returns false, the opposite of
        /// ContainsAllKeys on empty input.
        /// </summary>
        public static bool ContainsAnyKey<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, params TKey[] keys) {
            foreach (var key in keys) {
                if (dictionary.ContainsKey(key)) return true;
            }
            return false;
        }
        /// <summary>
        /// ContainsKey is checked before the indexer, so a missing key returns defaultValue instead
        /// of reaching the indexer.
        /// </summary>
        public static TValue GetValue<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key,TValue defaultValue=default(TValue)) {
            if (!dictionary.ContainsKey(key)) return defaultValue;
            return dictionary[key];
        }
        /// <summary>
        /// Example: "300" overflows Byte.TryParse and yields defaultValue, as does a missing key,
        /// whose substituted text parses back to the default.
        /// </summary>
        public static byte GetValueAsInt8<TKey>(this IDictionary<TKey, string> dictionary, TKey key, byte defaultValue = 0) {
            return dictionary.GetValue(key, defaultValue.ToString()).ToInt8(defaultValue);
            }
        public static short GetValueAsInt16<TKey>(this IDictionary<TKey, string> dictionary, TKey key, short defaultValue = 0) {
            return dictionary.GetValue(key, defaultValue.ToString()).ToInt16(defaultValue);
        }
        public static int GetValueAsInt32<TKey>(this IDictionary<TKey, string> dictionary, TKey key, int defaultValue = 0) {
            return dictionary.GetValue(key, defaultValue.ToString()).ToInt32(defaultValue);
        }

        public static uint GetValueAsUInt32<TKey>(this IDictionary<TKey, string> dictionary, TKey key, uint defaultValue = 0) {
            return dictionary.GetValue(key, defaultValue.ToString()).ToUInt32(defaultValue);
        }

        public static long GetValueAsInt64<TKey>(this IDictionary<TKey, string> dictionary, TKey key, long defaultValue = 0) {
            var val= dictionary.GetValue(key, defaultValue.ToString());
            long result = 0;
            if (!Int64.TryParse(val,out result)) result = defaultValue;
            return result;
        }
        /// <summary>
        /// Only a missing key gives null; present text goes through ToInt8 with its zero default,
        /// so "abc" gives 0, not null.
        /// </summary>
        public static byte? GetValueAsInt8N<TKey>(this IDictionary<TKey, string> dictionary, TKey key, byte? defaultValue=default(byte?)) {
            var val = dictionary.GetValue(key, (string)null);
            if (val == null) return default(byte?);
            return val.ToInt8();
        }
        public static short? GetValueAsInt16N<TKey>(this IDictionary<TKey, string> dictionary, TKey key, short? defaultValue = default(short?)) {
            var val = dictionary.GetValue(key, (string)null);
            if (val == null) return default(short?);
            return val.ToInt16();
        }

        public static ushort? GetValueAsUInt16N<TKey>(this IDictionary<TKey, string> dictionary, TKey key, short? defaultValue = default(short?)) {
            var val = dictionary.GetValue(key, (string)null);
            if (val == null) return default(ushort?);
            return val.ToUInt16();
        }



        public static int? GetValueAsInt32N<TKey>(this IDictionary<TKey, string> dictionary, TKey key, int? defaultValue = default(int?)) {
            var val = dictionary.GetValue(key, (string)null);
            if (val == null) return default(int?);
            return val.ToInt32();
        }

        /// <summary>
        /// Moves the first element of each requested key's list into the result and drops keys
        /// whose list is then empty. For example, {a:[1,2]} gives {a:1} and leaves {a:[2]}, and a
        /// second call gives {a:2} and removes a. Missing keys are skipped.
        /// </summary>
        public static Dictionary<TKey,TValue> SliceDictionaryForKeys<TKey,TValue>(this IDictionary<TKey,List<TValue>> dictionary, params TKey[] key) {
            var toRet = new Dictionary<TKey, TValue>();
            foreach(var k in key) {
                if (dictionary.ContainsKey(k)) {
                    if (dictionary[k].Count>0) {
                        var val=dictionary[k][0];
                        toRet.Add(k, val);
                        dictionary[k].Remove(val);
                    }
                    if(dictionary[k].Count==0) dictionary.Remove(k);
                }
            }
            return toRet;
        }
    }
}
