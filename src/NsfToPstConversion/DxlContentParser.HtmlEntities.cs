/*
 * Rewrites a string through a long fixed chain of literal substitutions, then three
 * regular-expression rewrites, and returns the result. Every search key and nearly every
 * replacement text comes from PaZJQPQJxksx7kUIJP.cZVcviqrSQ called with an integer, so the pairs
 * can only be read by evaluating those calls. The chain holds 553 String.Replace steps, and each
 * one works on the output of the step before it. A later step therefore sees text that earlier
 * steps produced, and the regex steps run last on the fully substituted text. No instance field is
 * read or written, so nothing carries over from one call to the next.
 */
using System;
using System.Text.RegularExpressions;
using zxcrquaSc4ppjABKML;

namespace NsfToPstConversion
{
    internal partial class DxlContentParser
    {
        /// <summary>
        /// Strings are immutable, so the caller's argument is left as it was and only the return
        /// value carries the result. Nothing checks the argument, so null fails with
        /// NullReferenceException at the first Replace call. An empty string passes through every
        /// literal step unchanged and reaches the regex steps as empty. Each statement reassigns
        /// text, and a statement that dropped its assignment would lose that step's effect without
        /// any error.
        /// </summary>
        public string ReplaceHtmlEntities(string text)
        {
            // Each Replace swaps every non-overlapping occurrence of its key, scanning left to
            // right; with invented values, "aaa".Replace("aa", "b") gives "ba", not "bb". This
            // exact key and replacement pair runs again near the end of the second 129-statement
            // group. That repeat changes the text only if some step in between has produced this
            // key again.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20170), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20180));
            // The replacement cZVcviqrSQ(28624) is also the replacement of one statement in each
            // of the two 129-statement groups further down, so several different search keys end
            // in the same output.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28608), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28624));
            // cZVcviqrSQ(28646) here and cZVcviqrSQ(28666) on the next line both come back as
            // replacements in each 129-statement group. There they appear in the reverse order of
            // these two statements.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28630), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28646));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28652), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28666));
            // cZVcviqrSQ(18186) here and cZVcviqrSQ(18192) on the next line reappear in each
            // 129-statement group. There they sit on either side of a statement that again inserts
            // cZVcviqrSQ(20180), the first step's replacement.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28672), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(18186));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28684), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(18192));
            // An empty replacement deletes every occurrence of the key. This is the first of eight
            // such deletions. Text removed here is absent for all later keys unless some later
            // step inserts it again.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28696), "");
            // Starts the first of three 95-statement groups. Every statement in this group has its
            // own replacement, and the same 95 replacements come back in the other two
            // 95-statement groups with different search keys. After all three groups have run,
            // three distinct keys lead to each of these outputs. A later group's key can only
            // match text that the earlier groups left alone or produced.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28712), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28730));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28736), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28752));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28758), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28776));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28782), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28802));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28808), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28822));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28828), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28848));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28854), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28870));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28876), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28890));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28896), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28912));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28918), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28934));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28940), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28958));
            // String.Replace throws ArgumentNullException for a null key and ArgumentException for
            // an empty one. Every cZVcviqrSQ call used as a search key must therefore return at
            // least one character, or the whole method fails at that step.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28964), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28978));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28984), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28998));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29004), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29018));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29024), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29040));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29046), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29060));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29066), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29086));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29092), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29108));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29114), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29130));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29136), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29154));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29160), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29178));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29184), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29200));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29206), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29226));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29232), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29250));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29256), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29272));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29278), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29294));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29300), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29318));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29324), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29344));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29350), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29370));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29376), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29396));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29402), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29422));
            // cZVcviqrSQ(29446) here and cZVcviqrSQ(29472) on the next line sit between neighbours
            // whose replacements recur in the same sequence later. In the other two 95-statement
            // groups these two values are moved much further down and apart from each other, so
            // the order of those steps differs between the groups.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29428), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29446));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29452), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29472));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29478), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29498));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29504), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29524));
            // This step inserts cZVcviqrSQ(29548), which is also the search key of the first
            // deletion after the last group. If that call returns the same text each time,
            // whatever is inserted here is removed again before the method returns. The same holds
            // for the matching statement in each of the other 95-statement groups.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29530), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29548));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29554), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29574));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29580), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29596));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29602), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29620));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29626), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29644));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29650), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29670));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29676), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29696));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29702), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29722));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29728), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29746));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29752), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29768));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29774), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29794));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29800), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29820));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29826), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29844));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29850), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29866));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29872), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29886));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29892), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29912));
            // Each statement scans the whole current string, even when its key is absent. Run time
            // therefore grows with the string's length times the number of steps, and each step
            // that matches builds a new string.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29918), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29938));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29944), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29964));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29970), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29988));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29994), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30014));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30020), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30036));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30042), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30062));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30068), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30088));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30094), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30114));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30120), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30138));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30144), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30160));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30166), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30186));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30192), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30210));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30216), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30234));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30240), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30260));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30266), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30286));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30292), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30310));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30316), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30336));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30342), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30358));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30364), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30382));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30388), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30406));
            // Order inside a group matters whenever one key contains another. With invented
            // values: if an earlier step turns "ab" into "x", a later key "abc" never matches the
            // input "abc", because by then it has become "xc".
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30412), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30432));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30438), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30458));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30464), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30484));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30490), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30508));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30514), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30530));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30536), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30556));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30562), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30582));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30588), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30606));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30612), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30628));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30634), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30648));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30654), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30674));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30680), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30700));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30706), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30726));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30732), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30750));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30756), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30776));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30782), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30798));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30804), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30824));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30830), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30850));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30856), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30876));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30882), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30900));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30906), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30922));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30928), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30948));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30954), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30972));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30978), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30994));
            // Starts the first of two 129-statement groups. Unlike the 95-statement groups, some
            // replacements here are shared inside the group: cZVcviqrSQ(5524) is the replacement
            // both here and in a statement further down. The second 129-statement group repeats
            // this group's replacements in the same order, except at one position.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31000), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5524));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31010), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31020));
            // Reuses the second step's replacement, cZVcviqrSQ(28624). This key and the one in
            // that early step therefore produce the same text.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31026), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28624));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31036), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31046));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31052), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(454));
            // The second 129-statement group departs from this group at this position. Its
            // matching statement inserts cZVcviqrSQ(20180), the first step's replacement, instead
            // of cZVcviqrSQ(31072).
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31062), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31072));
            // This statement and the next reuse the replacements of the fourth and third steps, in
            // that order.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31078), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28666));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31088), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28646));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31098), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(442));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31108), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(448));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31118), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31128));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31134), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5530));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31144), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31154));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31160), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31170));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31176), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31186));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31192), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(406));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31202), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31212));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31218), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(8312));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31228), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31238));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31244), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31254));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31260), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31270));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31276), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31286));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31292), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31302));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31308), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31318));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31324), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31334));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31340), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31350));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31356), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31366));
            // This statement inserts cZVcviqrSQ(18630). The next three reuse the replacements of
            // the fifth, first and sixth steps, so each of those outputs can come from several
            // search keys.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31372), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(18630));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31382), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(18186));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31392), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20180));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31402), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(18192));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31412), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31422));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31428), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(18062));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31438), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31448));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31454), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31464));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31470), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31480));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31486), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31496));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31502), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31512));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31518), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31528));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31534), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31544));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31550), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31560));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31566), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31576));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31582), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31592));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31598), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31608));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31614), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31624));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31630), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31640));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31646), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31656));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31662), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31672));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31678), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31688));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31694), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31704));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31710), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31720));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31726), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31736));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31742), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31752));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31758), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31768));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31774), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31784));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31790), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31800));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31806), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(856));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31816), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31826));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31832), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31842));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31848), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31858));
            // Inserts cZVcviqrSQ(5524) a second time within this group, so two keys here give the
            // same text.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31864), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5524));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31874), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31884));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31890), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31900));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31906), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31916));
            // cZVcviqrSQ(31932) is inserted here and again just after this group's first deletion.
            // It too is reachable from two keys of the same group.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31922), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31932));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31938), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31948));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31954), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31964));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31970), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31980));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31986), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31996));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32002), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32012));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32018), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32028));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32034), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32044));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32050), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32060));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32066), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32076));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32082), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32092));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32098), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32108));
            // Apart from the first deletion after the last group, no call that supplies a
            // replacement anywhere in this method is also used as a search key. Reusing the same
            // call therefore never makes one step feed another. Feeding can still happen when two
            // different calls return overlapping text.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32114), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32124));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32130), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32140));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32146), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32156));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32162), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32172));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32178), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32188));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32194), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32204));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32210), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32220));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32226), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32236));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32242), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32252));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32258), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32268));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32274), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32284));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32290), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32300));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32306), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32316));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32322), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32332));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32338), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32348));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32354), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32364));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32370), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32380));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32386), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32396));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32402), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32412));
            // A deletion can join the text on either side of it. With invented values, removing
            // "X" from "aXb" leaves "ab", which a later key "ab" would then match. Moving this
            // step changes which later keys see such joins.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32418), "");
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32428), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31932));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32438), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32448));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32454), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32464));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32470), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32480));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32486), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32496));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32502), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32512));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32518), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32528));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32534), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32544));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32550), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32560));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32566), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32576));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32582), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32592));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32598), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32608));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32614), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32624));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32630), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32640));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32646), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32656));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32662), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32672));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32678), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32688));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32694), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32704));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32710), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32720));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32726), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32736));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32742), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32752));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32758), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32768));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32774), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32784));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32790), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32800));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32806), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32816));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32822), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32832));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32838), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32848));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32854), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32864));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32870), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32880));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32886), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32896));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32902), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32912));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32918), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32928));
            // Ends the first 129-statement group with a deletion. The statements at this position
            // and at the middle deletion are deletions in the second 129-statement group as well.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32934), "");
            // Starts the second 95-statement group: new search keys, each replacement taken from
            // the first 95-statement group. Once both groups have run, either key yields the same
            // output.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32944), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28730));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32954), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28752));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32964), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28776));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32974), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28802));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32984), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28822));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32994), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28848));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33004), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28870));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33014), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28890));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33024), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28912));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33034), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28934));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33044), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28958));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33054), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28978));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33064), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28998));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33074), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29018));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33084), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29040));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33094), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29060));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33104), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29086));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33114), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29108));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33124), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29130));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33134), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29154));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33144), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29178));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33154), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29200));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33164), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29226));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33174), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29250));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33184), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29272));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33194), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29294));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33204), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29318));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33214), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29344));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33224), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29370));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33234), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29396));
            // After this statement, this group's replacements jump past the two values that came
            // in the middle of the first 95-statement group. Those two are placed further down, at
            // two separate points.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33244), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29422));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33254), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29498));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33264), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29524));
            // cZVcviqrSQ(29548) is inserted again here. Like its copy in the first 95-statement
            // group, it is deleted by the first step after the last group.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33274), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29548));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33284), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29574));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33294), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29596));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33304), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29620));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33314), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29644));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33324), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29670));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33334), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29696));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33344), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29722));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33354), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29746));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33364), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29768));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33374), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29794));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33384), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29820));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33394), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29844));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33404), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29866));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33414), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29886));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33424), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29912));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33434), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29938));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33444), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29964));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33454), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29988));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33464), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30014));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33474), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30036));
            // Inserts cZVcviqrSQ(29446), which came much earlier in the first 95-statement group.
            // The third 95-statement group puts it at this same relative position.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33484), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29446));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33494), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30062));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33504), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30088));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33514), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30114));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33524), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30138));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33534), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30160));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33544), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30186));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33554), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30210));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33564), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30234));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33574), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30260));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33584), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30286));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33594), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30310));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33604), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30336));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33614), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30358));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33624), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30382));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33634), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30406));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33644), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30432));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33654), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30458));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33664), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30484));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33674), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30508));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33684), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30530));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33694), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30556));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33704), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30582));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33714), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30606));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33724), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30628));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33734), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30648));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33744), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30674));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33754), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30700));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33764), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30726));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33774), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30750));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33784), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30776));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33794), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30798));
            // Inserts cZVcviqrSQ(29472), the other value moved out of its first-group position.
            // The third 95-statement group follows this placement too.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33804), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29472));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33814), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30824));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33824), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30850));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33834), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30876));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33844), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30900));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33854), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30922));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33864), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30948));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33874), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30972));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33884), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30994));
            // Starts the second 129-statement group. It has new search keys, and its replacements
            // match the first 129-statement group in the same order, so a further set of keys maps
            // onto the same outputs.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33894), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5524));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33904), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31020));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33914), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28624));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33924), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31046));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33934), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(454));
            // At this position the first 129-statement group inserts cZVcviqrSQ(31072). This
            // statement inserts cZVcviqrSQ(20180), the first step's replacement, instead.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33944), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20180));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33954), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28666));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33964), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28646));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33974), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(442));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33984), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(448));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(33994), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31128));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34004), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5530));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34014), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31154));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34024), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31170));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34034), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31186));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34044), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(406));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34054), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31212));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34064), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(8312));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34074), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31238));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34084), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31254));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34094), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31270));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34104), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31286));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34114), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31302));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34124), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31318));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34134), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31334));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34144), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31350));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34154), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31366));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34164), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(18630));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34174), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(18186));
            // Repeats the method's first statement exactly, both key and replacement, where the
            // first 129-statement group used a separate key. The first statement already removed
            // every occurrence of this key. This one therefore has an effect only if a step in
            // between, for example a deletion joining two fragments, has created the key again.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20170), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20180));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34184), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(18192));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34194), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31422));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34204), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(18062));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34214), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31448));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34224), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31464));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34234), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31480));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34244), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31496));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34254), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31512));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34264), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31528));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34274), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31544));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34284), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31560));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34294), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31576));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34304), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31592));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34314), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31608));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34324), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31624));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34334), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31640));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34344), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31656));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34354), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31672));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34364), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31688));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34374), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31704));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34384), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31720));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34394), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31736));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34404), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31752));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34414), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31768));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34424), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31784));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34434), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31800));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34444), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(856));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34454), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31826));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34464), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31842));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34474), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31858));
            // cZVcviqrSQ(5524) appears here for the second time in this group, as it does in the
            // first 129-statement group. It is also the replacement at this group's start.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34484), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(5524));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34494), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31884));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34504), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31900));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34514), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31916));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34524), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31932));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34534), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31948));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34544), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31964));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34554), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31980));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34564), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31996));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34574), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32012));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34584), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32028));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34594), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32044));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34604), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32060));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34614), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32076));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34624), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32092));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34634), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32108));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34644), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32124));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34654), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32140));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34664), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32156));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34674), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32172));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34684), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32188));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34694), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32204));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34704), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32220));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34714), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32236));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34724), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32252));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34734), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32268));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34744), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32284));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34754), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32300));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34764), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32316));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34774), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32332));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34784), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32348));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34794), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32364));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34804), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32380));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34814), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32396));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34824), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32412));
            // The middle deletion of this group sits at the same position as the middle deletion
            // of the first 129-statement group.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34834), "");
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34844), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(31932));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34854), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32448));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34864), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32464));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34874), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32480));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34884), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32496));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34894), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32512));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34904), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32528));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34914), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32544));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34924), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32560));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34934), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32576));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34944), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32592));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34954), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32608));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34964), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32624));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34974), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32640));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34984), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32656));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(34994), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32672));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35004), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32688));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35014), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32704));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35024), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32720));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35034), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32736));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35044), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32752));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35054), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32768));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35064), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32784));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35074), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32800));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35084), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32816));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35094), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32832));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35104), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32848));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35114), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32864));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35124), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32880));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35134), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32896));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35144), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32912));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35154), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(32928));
            // Ends the second 129-statement group with a deletion, as the first one ends.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35164), "");
            // Starts the third 95-statement group. Its replacements follow the second 95-statement
            // group in the same order, including the two values moved out of place. After it,
            // three keys feed each of the 95 outputs.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35174), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28730));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35184), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28752));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35194), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28776));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35204), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28802));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35214), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28822));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35224), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28848));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35234), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28870));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35244), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28890));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35254), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28912));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35264), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28934));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35274), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28958));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35284), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28978));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35294), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(28998));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35304), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29018));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35314), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29040));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35324), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29060));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35334), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29086));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35344), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29108));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35354), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29130));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35364), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29154));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35374), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29178));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35384), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29200));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35394), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29226));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35404), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29250));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35414), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29272));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35424), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29294));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35434), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29318));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35444), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29344));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35454), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29370));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35464), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29396));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35474), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29422));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35484), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29498));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35494), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29524));
            // The third statement that inserts cZVcviqrSQ(29548). The deletion just after this
            // group removes this insertion as well.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35504), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29548));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35514), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29574));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35524), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29596));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35534), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29620));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35544), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29644));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35554), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29670));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35564), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29696));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35574), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29722));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35584), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29746));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35594), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29768));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35604), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29794));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35614), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29820));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35624), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29844));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35634), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29866));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35644), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29886));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35654), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29912));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35664), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29938));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35674), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29964));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35684), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29988));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35694), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30014));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35704), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30036));
            // Inserts cZVcviqrSQ(29446) at the same relative position as in the second
            // 95-statement group.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35714), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29446));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35724), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30062));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35734), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30088));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35744), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30114));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35754), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30138));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35764), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30160));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35774), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30186));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35784), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30210));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35794), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30234));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35804), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30260));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35814), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30286));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35824), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30310));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35834), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30336));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35844), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30358));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35854), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30382));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35864), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30406));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35874), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30432));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35884), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30458));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35894), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30484));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35904), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30508));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35914), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30530));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35924), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30556));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35934), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30582));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35944), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30606));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35954), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30628));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35964), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30648));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35974), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30674));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35984), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30700));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(35994), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30726));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36004), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30750));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36014), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30776));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36024), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30798));
            // Inserts cZVcviqrSQ(29472) at the same relative position as in the second
            // 95-statement group.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36034), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29472));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36044), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30824));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36054), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30850));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36064), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30876));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36074), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30900));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36084), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30922));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36094), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30948));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36104), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30972));
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36114), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(30994));
            // The three deletions after the last group run once every other literal substitution
            // is done. This one's key, cZVcviqrSQ(29548), is the replacement of one statement in
            // each 95-statement group. If the call returns the same text each time, the net effect
            // for those three keys is deletion, and any copy of that text already in the input
            // goes too. Placed before those groups, this step would leave their insertions in the
            // output.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(29548), "");
            // The key cZVcviqrSQ(36124) is used nowhere else in the method. This step removes only
            // the occurrences that survive all earlier steps.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36124), "");
            // cZVcviqrSQ(20200) is also used nowhere else. Matching is ordinal, so an occurrence
            // that differs only in letter case stays in the text.
            text = text.Replace(PaZJQPQJxksx7kUIJP.cZVcviqrSQ(20200), "");
            // The regex steps come after all literal steps, so their patterns match the
            // substituted text, not the input. IgnoreCase makes matching case-insensitive by the
            // current culture's rules, because CultureInvariant is not set. Singleline lets '.'
            // match newlines, so one match can span line breaks. The replacement argument is a
            // substitution pattern: any $ sequence in it refers to groups of the match instead of
            // being copied as is.
            text = Regex.Replace(text, PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36134), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36160), RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // Runs on the previous regex's output, so text that step produced can be matched here.
            // Each Regex.Replace call rewrites all matches in one left-to-right pass and does not
            // rescan the text it inserts.
            text = Regex.Replace(text, PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36174), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36200), RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // Uses the same options as the two steps before it. The static Regex.Replace keeps
            // parsed patterns in a small shared cache, so repeated calls of this method usually
            // avoid re-parsing these patterns.
            text = Regex.Replace(text, PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36214), PaZJQPQJxksx7kUIJP.cZVcviqrSQ(36240), RegexOptions.IgnoreCase | RegexOptions.Singleline);
            // Returns the text after all 556 steps. If no key or pattern matched anywhere, the
            // content equals the input.
            return text;
        }
    }
}
