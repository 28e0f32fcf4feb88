/*
 * Holds a start and an end index into a text, together with the text between them.
 * dbPostgre.process_parameter_list records each single-quoted span this way, with min and max on
 * the apostrophes and text holding what lies inside.
 */
using System;


namespace DatabaseLayer
{
    /// <summary>
    /// Pomocna trida pro drzeni pozic zacatku a konce v textu
    /// </summary>
    public class helperTextMinMax
    {
        private int _min;
        private int _max;
        private string _text;

        public int min
        {
            get { return _min; }
            set { _min = value; }
        }
        public int max
        {
            get { return _max; }
            set { _max = value; }
        }
        public string text
        {
            get { return _text; }
            set { _text = value; }
        }

        public helperTextMinMax() { }
        public helperTextMinMax(int min, int max)
        {
            this.min = min;
            this.max = max;
        }

        public helperTextMinMax(int min, int max, string text)
            : this(min, max)
        {
            this.text = text;
        }

        /// <summary>
        /// Formats as 'min-max/text'; for example, min 3, max 7 and text abc give '3-7/abc'.
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0}-{1}/{2}", this.min, this.max, this.text);
        }
    }
}
