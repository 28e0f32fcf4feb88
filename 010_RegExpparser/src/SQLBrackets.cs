/*
 * Finds matched pairs of parentheses in a SQL string and swaps them for markers and back. Process
 * runs from the constructor and adds pairs in the order they close, so inner pairs come before the
 * pairs holding them. GetLevelString flattens one nesting level into {%BRnn%} markers.
 * GetBracketById and ReplaceBrackets map markers back to the recorded text, which still holds its
 * inner parentheses, so one pass restores everything.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RegExp.parser
{
    public class SQLBrackets
    {
        private List<SQLBracket> _brackets = new List<SQLBracket>();
        private string _input;
        private int _levelCount;

        public SQLBrackets(string input)
        {
            this.input = input;
            Process();

        }

        public string input { get { return _input; } set { _input = value; } }

       

        public int bracketCount { get { return _brackets.Count; } }

        public void Process()
        {
            string inp = input;
            Stack<int> brackets = new Stack<int>();
            // Parentheses inside quoted strings are counted too; an unmatched ')' is skipped,
            // and unmatched '(' are silently dropped.
            int b = inp.IndexOfAny("()".ToCharArray());
            // b is relative to the substring starting at offset, so offset + b is the position in
            // input.
            int offset = 0;
            int maxLevel = 0;
            int id = 1;
            while (b > -1)
            {
                switch (inp[offset + b])
                {
                    case '(':
                        brackets.Push(offset + b);
                        maxLevel = Math.Max(brackets.Count, maxLevel);

                        break;
                    case ')':
                        if (brackets.Count == 0)
                            break;
                        int first = brackets.Pop();
                        int last=offset + b;
                        // Level is the depth left after the pop, so outermost pairs get 0; for
                        // a(b(c)) this records (c) as id 1, level 1, positions 3..5, then (b(c))
                        // as id 2, level 0, positions 1..6, and levelCount becomes 2.
                        _brackets.Add(new SQLBracket(id++,first,last,brackets.Count,
                            input.Substring(first,last-first+1)));
                        break;
                }
                offset += b + 1;
                b = inp.Substring(offset).IndexOfAny("()".ToCharArray());
                
            }
            _levelCount = maxLevel;
        }

        public int levelCount { get { return _levelCount; } set { _levelCount = value; } }

        public string GetLevelString(int level)
        {
            var bl=_brackets.FindAll(x => x.level == level);
            var res = input;
            // Positions refer to the unchanged input; replacing from the last pair to the first
            // keeps earlier positions valid, since pairs on one level never overlap.
            for (int i = bl.Count - 1; i >= 0; i--)
            {
                var b=bl[i];
                res = res.Substring(0, b.open) + b.replacement +
                    res.Substring(b.close + 1);
            }
            return res;
        }

        public string GetBracketById(string id)
        {
            // Compared case-insensitively against the two-digit form, so br02 finds id 2; for an
            // unknown id Find returns null and reading text then throws.
            var bb = _brackets.Find(x => string.Format("BR{0}",
                                        x.id.ToString("00"))
                                        .Equals(id, StringComparison.InvariantCultureIgnoreCase));
            return bb.text;
        }

        internal string ReplaceBrackets(string input)
        {
            var matches = System.Text.RegularExpressions.Regex.Matches(input, @"\{%BR(?<id>\d+)%\}");
            var res = input;
            foreach (System.Text.RegularExpressions.Match m in matches)
            {
                string strId=m.Groups["id"].Value;
                int bid;
                if (!int.TryParse(strId, out bid))
                    continue;
                // Ids compare as numbers here, so {%BR3%} and {%BR03%} both resolve to id 3;
                // markers with no recorded bracket stay in the text.
                var rep_bracket = _brackets.Find(x => x.id == bid);
                if (rep_bracket == null)
                    continue;
                res=System.Text.RegularExpressions.Regex.Replace(res, m.Value, rep_bracket.text);
            }
            return res;
        }
    }
}
