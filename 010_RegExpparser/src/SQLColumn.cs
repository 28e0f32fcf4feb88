/*
 * Turns one item of a select list into name, table, alias and related flags. The item arrives with
 * parenthesised groups as {%BR..%} markers and quoted strings as {%TX..%} markers; Process reads
 * its parts, then stores in input the item with both kinds of marker restored by the same
 * SQLBrackets and SQLTexts. Items holding any marker are treated as expressions whose alias comes
 * from the end of the text; others go through one pattern for table.column and alias.
 */
using System;
using System.Linq;

namespace RegExp.parser
{
    public class SQLColumn
    {
        private string pre_bracket="";
        private string post_bracket="";
        private string _table;

        public string table
        {
            get { return _table; }
            set { _table = value; }
        }
        private string _bracketName;
        private string _name;
        
        private string _alias;
        private bool _isBracket;
        private string _input;
        private string modified_text;
        private string _modificator;

        public string name { get { return _name; } set { _name = value; } }
        public string alias { get { return _alias; } set { _alias = value; } }


        public bool isBracket { get { return _isBracket; } set { _isBracket = value; } }

        public string input { get { return _input; } set { _input = value; } }

        /// <summary>
        /// An alias written as "My Col" comes back with its quotes, while total comes back bare;
        /// when alias is null the name is tested instead, and the bare alias, null, is returned
        /// unless that name has a space.
        /// </summary>
        public string ProcessSQLAlias()
        {
            var tmp = alias ?? name;
            if (tmp != null && (tmp.IndexOf(' ') > -1 || (!string.IsNullOrEmpty(this.pre_bracket) && !string.IsNullOrEmpty(this.post_bracket))))
                return string.Format("{0}{1}{2}", pre_bracket, tmp, post_bracket);
            else
                return alias;
            
        }

        /// <summary>
        /// isBracket is set for every item that held a bracket or quoted-string marker, so string
        /// literals count too.
        /// </summary>
        public bool CouldBeAliasEliminated()
        {
            //определить выражения в котором возможно удалить алиас
            //- содержит скобки 
            return isBracket;
        }


        public SQLColumn()
        {
        }
        public SQLColumn(string input, SQLBrackets brackets, SQLTexts texts)
        {
            this.modified_text = input;
            Process(brackets, texts);
        }


        /// <summary>
        /// A bare * matches none of the column alternatives in Process, so name stays null and the
        /// restored input * is checked.
        /// </summary>
        public bool includeStar()
        {
            return !isBracket && (name ?? input ?? "").Contains("*");
        }

        

        public string modificator
        {
            get { return _modificator; }
            set { _modificator = value; }
        }


        private string _process_text(string input, SQLBrackets brackets, SQLTexts texts)
        {
            string res= brackets.ReplaceBrackets(input);
            res = texts.ReplaceTexts(res);
            return res;
        }
        private void Process(SQLBrackets brackets, SQLTexts texts)
        {
            
            string bracket_regexp=@"(\{%)(?<bracket>(BR|TX)\d+)(%\})";
            if (System.Text.RegularExpressions.Regex.IsMatch(modified_text,bracket_regexp))
            {

                // The text cannot be empty here, because a marker ending in } was found.
                string tail = modified_text.TrimEnd("\r\n\t ".ToCharArray());
                switch (tail[tail.Length - 1])
                {
                    case ']':
                        // For an expression followed by [Total Sum] the alias becomes Total Sum;
                        // the Trim removes leftover brackets and double quotes.
                        int op_bracket = tail.LastIndexOf('[');
                        this.alias = tail.Substring(op_bracket + 1);
                        pre_bracket = "[";
                        post_bracket = "]";
                        this.isBracket = true;
                        this.alias = this.alias.Trim("[]\"".ToCharArray());
                        break;
                    case '"':
                        // The first double-quoted run in the tail becomes the alias.
                        System.Text.RegularExpressions.Match m1 = System.Text.RegularExpressions.Regex.Match(tail, "\"(?<alias>.*?)\"");
                        pre_bracket = post_bracket = "\"";
                        this.isBracket = true;
                        this.alias = __ValueFromGroup(m1.Groups["alias"]);
                        break;
                    default:
                        // Positions from tail also fit modified_text, which shares its start;
                        // {%BR01%} total gives alias total, while a lone {%BR01%} ends with the }
                        // separator and gives an empty alias.
                        int aliasSeparator = tail.LastIndexOfAny("\r\n\t }) \"".ToCharArray());
                        if (aliasSeparator > -1)
                        {
                            this.alias = modified_text.Substring(aliasSeparator + 1).Trim().TrimEnd("\"".ToCharArray());
                        }

                        this.isBracket = true;
                        break;
                }
            }
            else
            {
                // For t.id as code the table.column alternative gives table t and column id and
                // the alias part takes code; a quoted alias keeps its enclosing characters in
                // prebr and postbr.
                string regexp =
                @"((?<column>\w+\s*)((\{%)(?<bracket>(BR|TX)\d+)(%\}))|((?<table>\w+)\.)?(?<column>\w+)|((')?(?<column>\w+)(')?)|(\{\%)(?<bracket>BR\d+)(\%\}))((\s+as)?\s*(((?<prebr>""|\[)(?<alias>.*?([\[|\|](?<modificator>\w+)[\]|\|])?)(?<postbr>\]|"")|(?<alias>.*([\[|\|](?<modificator>\w+)[\]|\|])?))))?";

                System.Text.RegularExpressions.Match mm =
                    System.Text.RegularExpressions.Regex.Match(modified_text, regexp,
                        System.Text.RegularExpressions.RegexOptions.IgnoreCase
                        | System.Text.RegularExpressions.RegexOptions.Singleline);
                var col = mm.Groups["column"];
                var prb = mm.Groups["prebr"];
                var pob = mm.Groups["postbr"];
                var modificator = mm.Groups["modificator"];
                pre_bracket = prb.Success ? prb.Value : "";
                post_bracket = pob.Success ? pob.Value : "";

                _bracketName=__ValueFromGroup(mm.Groups["bracket"]);
                isBracket = !string.IsNullOrEmpty(_bracketName);
                table = __ValueFromGroup(mm.Groups["table"]);
                name =
                    isBracket
                        ? (col.Success ? __ValueFromGroup(col) : "")
                          + brackets.GetBracketById(_bracketName)
                        : __ValueFromGroup(col);
                alias = __ValueFromGroup(mm.Groups["alias"]);
                this.modificator = modificator.Success ? modificator.Value : "";
            }   
            // Runs after both branches, so input always holds the item with its markers replaced
            // by their text.
            input = _process_text(modified_text,brackets,texts);
        }

       

        /// <summary>
        /// Both failed and empty groups become null, so an alias that matched nothing lets
        /// ProcessSQLAlias fall back to name.
        /// </summary>
        private string __ValueFromGroup(System.Text.RegularExpressions.Group grp)
        {
            if (grp.Success)
                return string.IsNullOrEmpty(grp.Value) ? null : grp.Value;
            else
                return null;
        }
    }
}
