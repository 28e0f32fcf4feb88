/*
 * Holds a named list of database parameters for the authentication code and offers lookup,
 * add-if-absent and merge ("collect") operations. Lookups ignore case, but AddParameter treats
 * names as duplicates only on an exact ordinal match. So "Id" and "ID" can both be stored, and a
 * lookup then returns the first one. CollectParameter either appends a parameter or overwrites the
 * value and/or type of the stored object in place, so anyone holding that object sees the change.
 */
using System;
using System.Collections.Generic;
using DataInterfaces;
using DataInterfaces.Data;
using DataInterfaces.Enums;
using DataInterfaces.Implementations;
using DataInterfaces.Resource;

namespace AlsaTro.Authentication
{
    public class AuthParameters : IDatabaseParameters, ICloneable
    {
        /// <summary>
        /// Insertion order is the order seen by list, ToString and every first-match lookup.
        /// </summary>
        private List<IDatabaseParameter> _list;

        /// <summary>
        /// Builds a new array on each access, so changing the array does not change the collection,
        /// though the parameter objects inside are shared.
        /// </summary>
        public IDatabaseParameter[] list { get { return _list.ToArray(); } }

        public IDatabaseParameter GetParameter(string name)
        {
            // Compares with current-culture case-insensitive matching and returns the first match,
            // or null when none matches.
            return Array.Find<IDatabaseParameter>(this.list, x => x.name.Equals(name, StringComparison.CurrentCultureIgnoreCase));
        }

        public void AddParameter(IDatabaseParameter param)
        {
            // Compares names exactly and case-sensitively; a second parameter with the same name
            // is ignored rather than replacing the first.
            if (this._list.Exists(x => x.name == param.name))
                return;

            this._list.Add(param);
        }

        public void AddParameter(string name, DataValueType type, object value)
        {
            this.AddParameter(new DatabaseParameter(name,type,value));
        }

        public void CollectParameter(string name, object value)
        {
            // Appends a new parameter or, if the name exists, overwrites only its value and keeps
            // its type.
            this.CollectParameter(new DatabaseParameter(name, value), false, true);
        }

        public void CollectParameter(string name, DataValueType type, object value, bool replaceType, bool replaceValue)
        {
            this.CollectParameter(new DatabaseParameter(name, type, value), replaceType, replaceValue);
        }


        public AuthParameters()
        {
            this._list = new List<IDatabaseParameter>();
        }
        /// <summary>
        /// AddRange skips the duplicate-name check of AddParameter, so duplicates in the given list
        /// are kept.
        /// </summary>
        public AuthParameters(List<IDatabaseParameter> parameters) : this()
        {
            this._list.AddRange(parameters);
        }

        /// <summary>
        /// A missing parameter is appended. An existing one gets both value and type overwritten
        /// only when replace is true and either the types match or the StringValue(false) results
        /// differ. With equal types the replacement always happens; with different types and equal
        /// string values nothing changes.
        /// </summary>
        public void CollectParameter(IDatabaseParameter parameter, bool replace)
        {
            IDatabaseParameter param1 = this.GetParameter(parameter.name);
            if (param1 == null)
                this.AddParameter(parameter);
            else if (param1.name.Equals(parameter.name, StringComparison.CurrentCultureIgnoreCase) && (param1.type == parameter.type || param1.StringValue(false) != parameter.StringValue(false)) && replace)
            {
                param1.value = parameter.value;
                param1.type = parameter.type;
            }
        }

        public void CollectParameter(IDatabaseParameter parameter, bool replaceType, bool replaceValue)
        {
            IDatabaseParameter param1 = this.GetParameter(parameter.name);
            if (param1 == null)
                this.AddParameter(parameter);
            else if (param1.name.Equals(parameter.name, StringComparison.InvariantCultureIgnoreCase))
            {
                // Value and type are replaced independently; with both flags false an existing
                // parameter stays untouched.
                if (replaceValue)
                    param1.value = parameter.value;
                if (replaceType)
                    param1.type = parameter.type;
            }
        }

        public bool ContainsKey(string key)
        {
            // Uses the same lookup as GetParameter but with invariant-culture comparison.
            return Array.FindIndex<IDatabaseParameter>(this.list, x => x.name.Equals(key, StringComparison.InvariantCultureIgnoreCase)) > -1;
        }

        public IDatabaseParameters GetSelectedCollection(string[] parameters)
        {
            // Names with no match are skipped, and the result holds the same parameter objects
            // rather than copies.
            List<IDatabaseParameter> list = new List<IDatabaseParameter>();
            foreach (string name in parameters)
            {
                IDatabaseParameter param = this.GetParameter(name);
                if (param != null)
                    list.Add(param);
            }
            return new AuthParameters(list);
        }

        public override string ToString()
        {
            try
            {
                string self = "";
                // Produces "a: 1, b: 2", adding the separator only after the first entry; an empty
                // collection yields "".
                foreach (IDatabaseParameter v1 in this.list)
                    self += string.Format("{0}{1}: {2}", self != "" ? ", " : "", v1.name, v1.StringValue(false));

                return self;
            }
            catch
            {
                // Any exception from StringValue falls back to object.ToString, which returns the
                // type name.
                return base.ToString();
            }
        }

        public object Clone() 
        {
            AuthParameters _param = new AuthParameters();

            foreach(IDatabaseParameter _dp in this.list)
            {
                // Goes through AddParameter, so a clone whose name exactly equals an earlier one
                // is dropped.
                _param.AddParameter(_dp.Clone() as IDatabaseParameter);
            }

            return _param;
        }
    }
}
