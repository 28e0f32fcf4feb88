/*
 * Records one matched pair of parentheses found by SQLBrackets: where both parentheses sit in the
 * scanned string, the enclosed text with its parentheses, the nesting level and an id, plus the
 * marker that takes the pair's place when a level is flattened.
 */
namespace RegExp.parser
{
    public class SQLBracket
    {
        private int _open;
        private int _close;
        private string _text;
        private string _alias;
        private int _level;
        private int _id;

        public int open { get { return _open; } set { _open = value; } }
        public int close { get { return _close; } set { _close = value; } }
        public string text { get { return _text; } set { _text = value; } }
        public string alias { get{ return _alias;} set{ _alias = value;}}

        public SQLBracket(int id,int first, int last, int level, string text)
                   
        {
            this.id = id;
            this.open = first;
            this.close = last;
            this.level = level;
            this.text = text;
            
        }

        public int level { get { return _level; } set { _level = value; } }

        public int id { get{ return _id;} set{ _id = value;} }

        public string replacement
        {
            get { 
                // The id is padded to at least two digits, so id 3 gives {%BR03%} and id 123 gives
                // {%BR123%}.
                return string.Format("{{%BR{0}%}}", id.ToString("00")); }
        }

        
    }
}
