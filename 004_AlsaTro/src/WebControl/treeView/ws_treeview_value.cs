/*
 * Represents one node of a tree of labelled items. Each node holds display text, an id, a sibling
 * order, an optional parent id and a list of child nodes. Once the subnodes are filled, calling
 * set_final_depth on a root sorts that root's direct children by order. It then walks the whole
 * subtree, assigns a depth number to each node and returns the deepest level reached.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Collections.Generic;

namespace WebControl.treeView
{
    public class ws_treeview_value
    {
        private int _depth;
        private int _order;
        private string _text;
        private string _id;
        private string _parent_id;
        internal bool is_subnode = false;
        /// <summary>
        /// Created with the node, so subnodes is never null. The property has only a getter, so
        /// children are added to this list rather than replacing it.
        /// </summary>
        private List<ws_treeview_value> _subnodes = new List<ws_treeview_value>();
        public ws_treeview_value() { }
        /// <summary>
        /// Nodes built with this overload keep a null parent_id, which ToString prints as "null".
        /// </summary>
        public ws_treeview_value(string text, string id, int order) : this()
        {
            this.text = text;
            this.id = id;
            this.order = order;
        }
        public ws_treeview_value(string text, string id, int order, string parent_id) 
            : this(text, id, order)
        {
            this.parent_id = parent_id;
        }

        #region properties
        public int depth
        {
            get { return _depth; }
            set
            {
                _depth = value;
            }
        }
        public int order
        {
            set
            {
                _order = value;
            }
            get
            {
                return _order;
            }
        }
        public string text
        {
            set
            {
                _text = value;
            }
            get
            {
                return _text;
            }
        }
        public string id
        {
            set
            {
                _id = value;
            }
            get
            {
                return _id;
            }
        }
        public string parent_id
        {
            set
            {
                _parent_id = value;
            }
            get
            {
                return _parent_id;
            }
        }
        public List<ws_treeview_value> subnodes
        {
            get
            {
                return _subnodes;
            }
        }
        #endregion

        #region public methods
        public override string ToString()
        {
            // Doubled braces emit literal braces. For example, id 7, text Docs, no parent and
            // depth 0 print as "ws_treeview_value:{7, Docs, null, 0}".
            return string.Format("ws_treeview_value:{{{0}, {1}, {2}, {3}}}",
                this.id,
                this.text,
                !string.IsNullOrEmpty(this.parent_id) ? this.parent_id : "null",
                this.depth);

        }
        #endregion

        #region internal methods

        /// <summary>
        /// Returns the maximum depth in the subtree. For example, calling it with 0 on a root whose
        /// children are A (a leaf) and B (with child C) gives A and B depth 1 and C depth 2, and
        /// returns 2. A leaf returns the depth it was given.
        /// </summary>
        internal int set_final_depth(int depth )
        {
            this.depth = depth;
            if (this.subnodes.Count > 0)
            {
                TreeOrderComparer a = new TreeOrderComparer();
                // Only this node's direct children are sorted; set_subnodes_depth assigns depths
                // to deeper levels without sorting them. List.Sort is not stable, so siblings with
                // equal order may swap places.
                this.subnodes.Sort(a);
                return this.set_subnodes_depth(this.subnodes, depth + 1);
            }
            return depth;
            
        }
        private int set_subnodes_depth(List<ws_treeview_value> nodes, int depth)
        {
            // Starts at the level's own depth, so a level of leaves reports that depth. Each
            // child's subtree result can only raise it.
            int ret_val = depth;
            foreach( ws_treeview_value v in nodes )
            {
                v.depth = depth;
                int subtree_depth = depth;
                if (v.subnodes.Count > 0)
                {
                    subtree_depth = this.set_subnodes_depth(v.subnodes, v.depth + 1);
                }
                if (subtree_depth > ret_val)
                    ret_val = subtree_depth;
            }
            return ret_val;
        }
        #endregion

        #region private classes
        private class TreeOrderComparer : IComparer<ws_treeview_value>
        {
            /// <summary>
            /// Nulls sort before any node; otherwise nodes sort ascending by order.
            /// </summary>
            public int Compare(ws_treeview_value x, ws_treeview_value y)
            {
                if (x == null)
                {
                    if (y == null)
                    {
                        return 0;
                    }
                    return -1;
                }
                if (y == null)
                    return 1;
                return (x.order.CompareTo(y.order));
            }
        }
        #endregion
    }
}
