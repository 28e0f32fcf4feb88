/*
 * Finds single-quoted string literals and swaps them for {%TX..%} markers and back, so commas
 * inside literals do not disturb splitting. Process runs from the constructor and records literals
 * left to right; GetModifiedText builds the marked text and ReplaceTexts restores markers in any
 * string derived from it.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace RegExp.parser
{
    public class SQLTexts
    {
        private string _input;
        private string _alternate_text;

        private List<SQLText> list = new List<SQLText>();

        public string input { get { return _input; } set { _input = value; } }

        public string alternate_text { get { return _alternate_text; } set { _alternate_text = value; } }

        public SQLTexts(string input)
        {
            this.input = input;
            Process();

        }

        private void Process()
        {
            string inp = input;
            int open = inp.IndexOf('\'');
            int level_first = -1;
            int l = 0;
            int id=1;
            int guard = 0;
            // Quotes pair up in turn, an opening one then the next closing one; guard stops the
            // loop after 10000 passes, and an opening quote left without a partner is never
            // recorded.
            while (open > -1 && guard<10000)
            {
                // A doubled quote is skipped as one quote character; a quote at the end of the
                // string has no following character to check.
                if (open + 1 < inp.Length && inp[open + 1] == '\'')  //quotation just encountered
                {
                    open = inp.IndexOf('\'', open + 2);
                    continue;
                }
                if (level_first == -1)
                {
                    level_first = open;
                    l = open;
                }
                else
                {
                    // For 'it''s' the doubled quote at 3 is skipped and the pair 0..6 is recorded
                    // with text 'it''s'.
                    list.Add(new SQLText(id++,level_first, open, input.Substring(l, open - l + 1)));
                    l = open;
                    level_first = -1;
                }
                open = inp.IndexOf('\'', l+1);
                guard ++;
            }
        }

        public string GetModifiedText()
        {
            var ss = input;
            // Going from the last literal to the first keeps stored positions valid; a, 'x,y' b
            // becomes a, {%TX01%} b.
            for (int i = list.Count - 1; i >= 0; i--)
            {
                SQLText t = list[i];
                ss = ss.Substring(0, t.first) + t.replacement + ss.Substring(t.last + 1);
            }
            return ss;
        }

        internal string ReplaceTexts(string input)
        {
            var matches = System.Text.RegularExpressions.Regex.Matches(input, @"\{%TX(?<id>\d+)%\}");
            var res = input;
            foreach (System.Text.RegularExpressions.Match m in matches)
            {
                string strId = m.Groups["id"].Value;
                int tid;
                // The id compares as a number, and markers without a recorded literal stay in the
                // text.
                if (!int.TryParse(strId, out tid))
                    continue;
                var rep_text = list.Find(x => x.id == tid);
                if (rep_text == null)
                    continue;
                res = System.Text.RegularExpressions.Regex.Replace(res, m.Value, rep_text.text);
            }
            return res;
        }
    }
}
