/*
 * Looks up one field's text in a list of key/value nodes and tidies it for output. getFieldValue
 * walks the nodes in order and passes every value through ReplaceHtmlEntities. It picks a branch
 * by comparing the requested name exactly against a set of looked-up names, and uses a lowercase
 * substring test on the key. Each branch replaces fixed substrings, may cut the value from a
 * marker onward, and ends in CleanFieldText, which relies on tokensToRemove from the constructor.
 * A special-name match stops the scan, while the fallback branch keeps scanning so a later match
 * can overwrite the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using braroNix;

namespace NsfToPstConversion
{
  internal partial class DxlContentParser
  {
    /// <summary>
    /// Filled with 17 looked-up strings by the constructor; getFieldValue does not read it.
    /// </summary>
    private string[] itemSeparator;
    /// <summary>
    /// Token list handed to CleanText on every CleanFieldText call; created by the constructor, so
    /// it must run before any lookup.
    /// </summary>
    private List<string> tokensToRemove;

    public string getFieldValue(List<NodeDataValue> nodes, string fieldName)
    {
      // Returned unchanged when the list is empty or no node key contains fieldName.
      string result = "";
      string key, value;
      foreach (NodeDataValue node in nodes)
      {
        // The key is lowered here and fieldName is lowered in each test, so the containment tests
        // ignore case. The equality tests against the named fields below do not ignore case.
        key = node.Key.ToLower();
        value = node.Value;
        value.Split(new char[] { '\n' });
        // Every node value is passed through ReplaceHtmlEntities before any key test, even when the
        // node does not match.
        value = ReplaceHtmlEntities(value);
        // Both the field name and the cut marker come from lookup 18486. Any branch is taken only
        // when the key contains the name and fieldName equals the looked-up name exactly.
        if (key.Contains(fieldName.ToLower()) && fieldName == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(18486))
        {
          // The replacements run before the marker search, so the search sees the rewritten text;
          // this branch alone does a third replacement.
          value = value.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38230), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5524));
          value = value.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36356), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5524));
          value = value.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20442), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5524));
          result = value;
          // Substring from IndexOf keeps the marker itself: for a value of "ab" + marker + "cd"
          // the result is marker + "cd". When there is no marker, the whole replaced value stays.
          if (value.Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(18486)))
          {
            try
            {
              result = value.Substring(value.IndexOf(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(18486)));
            }
            catch
            {

            }
          }
          // The token passed to keep is a different lookup from the cut marker here.
          result = CleanFieldText(result, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38236));
          // The first node that matches a named field ends the scan, so later nodes with the same
          // key are ignored.
          break;
        }
        else if (key.Contains(fieldName.ToLower()) && fieldName == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38256))
        {
          value = value.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36356), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5524));
          value = value.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20442), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5524));
          result = value;
          if (value.Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38284)))
          {
            try
            {
              result = value.Substring(value.IndexOf(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38284)));
            }
            catch
            {

            }
          }
          result = CleanFieldText(result, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38312));
          break;
        }
        else if (key.Contains(fieldName.ToLower()) && fieldName == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38342))
        {
          value = value.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36356), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5524));
          value = value.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20442), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5524));
          result = value;
          if (value.Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38358)))
          {
            try
            {
              result = value.Substring(value.IndexOf(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38358)));
            }
            catch
            {

            }
          }
          // Here the same marker is used both to cut the value and to pass to CleanFieldText, unlike
          // the first two branches.
          result = CleanFieldText(result, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38358));
          break;
        }
        else if (key.Contains(fieldName.ToLower()) && fieldName == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20242))
        {
          value = value.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36356), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5524));
          value = value.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20442), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5524));
          result = value;
          if (value.Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38368)))
          {
            try
            {
              result = value.Substring(value.IndexOf(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38368)));
            }
            catch
            {

            }
          }
          result = CleanFieldText(result, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38368));
          break;
        }
        else if (key.Contains(fieldName.ToLower()) && fieldName == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20258))
        {
          value = value.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36356), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5524));
          value = value.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20442), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5524));
          result = value;
          if (value.Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38386)))
          {
            try
            {
              result = value.Substring(value.IndexOf(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38386)));
            }
            catch
            {

            }
          }
          result = CleanFieldText(result, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38386));
          break;
        }
        else if (key.Contains(fieldName.ToLower()) && fieldName == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20344))
        {
          value = value.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36356), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5524));
          value = value.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20442), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5524));
          result = value;
          if (value.Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38414)))
          {
            try
            {
              result = value.Substring(value.IndexOf(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38414)));
            }
            catch
            {

            }
          }
          result = CleanFieldText(result, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38414));
          // Only this named field gets the extra getFormattedDateTime pass after trimming.
          result = getFormattedDateTime(result);
          break;
        }
        else if (key.Contains(fieldName.ToLower()) && fieldName == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(9610) && key.ToLower().StartsWith(fieldName.ToLower()))
        {
          value = value.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36356), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5524));
          value = value.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20442), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5524));
          // The two markers are tried in order, and only the first one found is used for cutting
          // and cleaning.
          if (value.Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38428)))
          {
            try
            {
              result = value.Substring(value.IndexOf(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38428)));
            }
            catch
            {

            }
            result = CleanFieldText(result, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38428));
            break;
          }
          else if (value.Contains(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38446)))
          {
            try
            {
              result = value.Substring(value.IndexOf(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38446)));
            }
            catch
            {

            }
            result = CleanFieldText(result, zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38446));
            break;
          }
          // With neither marker present, the replaced value is returned as is, without
          // CleanFieldText.
          result = value;
          break;

        }
        else
        {
          // This test is case-sensitive, unlike the tests above. There is no break, so every later
          // matching node overwrites result and the last match wins.
          if (node.Key.Contains(fieldName))
          {
            value = value.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36356), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5524));
            value = value.Replace(zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20442), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5524));
            result = value;
            // For nodes of this type, CleanFieldText is skipped; if getFormattedDateTime throws,
            // result keeps the replaced value and the loop moves on.
            if (node.type == zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(37266))
            {
              try
              {
                result = getFormattedDateTime(result);
                continue;
              }
              catch
              {
                continue;
              }
            }
            // Here the lowered field name itself is the token that CleanText is told to keep.
            result = CleanFieldText(result, fieldName.ToLower());
          }
        }
      }
      // Result holds the last value assigned during the scan, or "" if nothing matched.
      return result;
    }

    /// <summary>
    /// Cleans a field value with CleanText, removing the (empty) token list; keepToken stays.
    /// </summary>
    private string CleanFieldText(string text, string keepToken)
    {
      // The text goes in by ref so CleanText can replace it, and an empty string is passed as the
      // third argument.
      CleanText(ref text, tokensToRemove, "", keepToken);
      return text;
    }

    /// <summary>
    /// The string table is filled once per instance; tokensToRemove starts empty.
    /// </summary>
    public DxlContentParser()
    {
      // The same static call opens every constructor in these files, and it runs before the fields
      // are set.
      U0OWgB12C7HMsAjygF.nZbKPWiYFxaBWeJP7g.dDWjo9yzRQIxm();
      itemSeparator = new string[] { zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38460), zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38486),zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38512),zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38542),zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38574),zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38602),zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38650),zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38676),zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38702),zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38728),zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38754),zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38780),zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38806),zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38838),zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38882),zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38924),zxcrquaSc4ppjABKML.PaZJQPQJxksx7kUIJP.cZVcviqrSQ(38972)};
      // A new empty list for each instance; nothing in this constructor adds tokens to it.
      tokensToRemove = new List<string>();
    }
  }
}
