/*
 * Turns form-style input into a map from each key to its list of values, built either from
 * key/value pairs or from a raw query string.
 */
namespace RENLABEX.CloudFlex.Helpers
{
  using System;
  using System.Collections.Generic;
  using System.Text;
  using System.Web;

  public static class HttpInputParseHelper
  {
    /// <summary>
    /// Repeated keys collect their values in input order, and str gets one "key = value" line per
    /// pair, duplicates included.
    /// </summary>
    public static Dictionary<string, List<string>> Parse(IEnumerable<KeyValuePair<string, string>> data,
      out string str)
    {
      var p = new Dictionary<string, List<string>>();
      var sb = new StringBuilder();
      foreach (KeyValuePair<string, string> kv in data)
      {
        if (!p.ContainsKey(kv.Key)) p.Add(kv.Key, new List<string>());
        p[kv.Key].Add(kv.Value);

        sb.AppendLine(kv.Key + " = " + kv.Value);
      }

      str = sb.ToString();
      return p;
    }

    public static Dictionary<string, List<string>> Parse(string data)
    {
      var query = HttpUtility.ParseQueryString(data);
      var p = new Dictionary<string, List<string>>();

      try
      {
        foreach (string k in query.AllKeys)
          if (!string.IsNullOrEmpty(k))
          {
            string[] items;

            // These keys keep their value whole, while other keys split on commas. So "a=1&a=2",
            // which ParseQueryString joins to "1,2", gives a: ["1","2"], while the same input
            // under 0101 stays one item "1,2".
            if (k == "0737" || k == "0101" || k == "0301" || k == "0401" ||
              k == "0501" || k == "0601" || k == "0204")
              items = new[] { query[k] };
            else
              items = query[k].Split(',');

            if (!p.ContainsKey(k))
              p.Add(k, new List<string>());
            foreach (var i in items) p[k].Add(i);
          }
      }
      catch (Exception)
      {
      }

      return p;
    }
  }
}
