/*
 * Reads a folder's date bar from XML into two interval ends, and each end turns into a concrete
 * date on demand. The outer constructor makes one item for each <from> or <to> child. Each item
 * reads its attributes once, and getDate later adds the offset to today or to a parsed start date.
 */
using System;
using System.Xml;
using DataInterfaces.Folders;

namespace elnotec.common_classes.setting
{
    /// <summary>
    /// A folder's date bar read from &lt;dateInterval&gt;: the children &lt;from&gt; and &lt;to&gt;.
    /// </summary>
    public class ws_folder_date_intervals : IFolderDateIntervals
    {
        public IFolderDateIntervalItem date_from { get; set; }
        public IFolderDateIntervalItem date_to { get; set; }

        public ws_folder_date_intervals(XmlNode interval)
        {
            // Only direct children are examined, and their names match in any casing. A repeated
            // <from> or <to> overwrites the earlier one, and a missing one leaves its property
            // null.
            for (XmlNode child = interval.FirstChild; child != null; child = child.NextSibling)
                switch (child.Name.ToLower())
                {
                    case "from":
                        date_from = new ws_folder_date_interval_item(child);
                        break;
                    case "to":
                        date_to = new ws_folder_date_interval_item(child);
                        break;
                }
        }
    }

    /// <summary>
    /// One end of the date bar: parameter name, title, initial date ("today" or a date) moved by
    /// dateOffset units of offsetValueType (day, month or year).
    /// </summary>
    public class ws_folder_date_interval_item : IFolderDateIntervalItem
    {
        public int date_offset { get; set; }
        public string initial_date_value { get; set; }
        public string name { get; set; }
        public string offset_value_type { get; set; }
        public string title { get; set; }

        public ws_folder_date_interval_item(XmlNode item)
        {
            foreach (XmlAttribute attr in item.Attributes)
                switch (attr.Name.ToLower())
                {
                    case "name": name = attr.Value; break;
                    case "title": title = attr.Value; break;
                    case "initialdatevalue": initial_date_value = attr.Value; break;
                    // A dateOffset that is not a number makes int.Parse throw, which fails the
                    // whole constructor. A missing dateOffset leaves the offset at 0.
                    case "dateoffset": date_offset = int.Parse(attr.Value); break;
                    case "offsetvaluetype": offset_value_type = attr.Value; break;
                }
        }

        public DateTime? getDate()
        {
            DateTime date;
            // An empty value or "today" in any casing starts from the local date. A start date
            // that cannot be parsed makes getDate return null instead of throwing.
            if (string.IsNullOrEmpty(initial_date_value) || initial_date_value.ToLower() == "today")
                date = DateTime.Today;
            else if (!DateTime.TryParse(initial_date_value, out date))
                return null;
            // A missing offsetValueType counts as days, and so does any unknown one. For example,
            // with today as 31 March, dateOffset -1 and "month", the result is 28 or 29 February,
            // because AddMonths clamps to the last day of the month.
            switch ((offset_value_type ?? "day").ToLower())
            {
                case "month": return date.AddMonths(date_offset);
                case "year": return date.AddYears(date_offset);
                default: return date.AddDays(date_offset);
            }
        }
    }
}
