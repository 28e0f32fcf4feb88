/*
 * Records one single-quoted literal found by SQLTexts: its text with quotes, the positions of its
 * opening and closing quotes, and an id; replacement gives the marker, so id 5 yields {%TX05%}.
 */
namespace RegExp.parser
{
    public class SQLText
    {
        private string _text;

        private int _first;
        private int _last;
        private int _id;

        public string text { get { return _text; } set { _text = value; } }

        public int first { get { return _first; } set { _first = value; } }
        public int last { get { return _last; } set { _last = value; } }

        public int id { get { return _id; } set { _id = value; } }

        public SQLText(int id, int first, int last, string text)
        {
            this.id = id;
            this.first = first;
            this.last = last;
            this.text = text;
        }

        public string replacement
        {
            get { return string.Format("{{%TX{0:D2}%}}", id); }
        }
    }
}
