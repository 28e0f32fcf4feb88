using System;
using System.Collections.Generic;
using System.Text;
using DataInterfaces.Data;
using DataInterfaces.Resource;
using DataInterfaces.Enums;
using System.Xml;
using DataInterfaces.Implementations;

namespace AlsaTro.Resouces
{
    /// <summary>
    /// Akce, která se pouziži pro přetypování zadaného parametru
    /// </summary>
    public class GFBatchRetype : IBatchAction
    {
        #region IBatchAction properties
        private ExecuteOperation _executeIfOperation;
        private String _executeIfValue;
        private String _executeIfColumn;
        private GFBatchRetypeParam[] retypeParams;

        /// <summary>
        /// Název obsahujícího elementu v XML, tj. pro XML [<batch name="jmeno_dávky">] se jedná o hodnotu "retype".
        /// </summary>
        public String TAG { get { return "retype"; } }

        public ExecuteOperation executeIfOperation { get { return this._executeIfOperation; } set { this._executeIfOperation = value; } }
        public String executeIfValue { get { return this._executeIfValue; } set { this._executeIfValue = value; } }
        public String executeIfColumn { get { return this._executeIfColumn; } set { this._executeIfColumn = value; } }
        #endregion

        /// <summary>
        /// Prozatím nic, slouží k předchození seriózní chybě
        /// </summary>
        public void initialize() { }



        /// <summary>
        /// Metoda, pomocí níž se "spustí" akce dané instance IBatchAction.
        /// </summary>
        /// <param name="database">Databáze, se kterou se pracuje (kvůli readeru)</param>
        /// <param name="parameters">Parametry IDatabaseParameters, které mohou nést nějaký informace</param>
        /// <param name="lang">Jazykové nastěvení - hodnota ve tvaru (en-GB, cs-CZ, ...)</param>
        /// <returns>IDataSimpleReturn při úspěchu s hodnotou 0, neúspěch .Error = true</returns>
        public IDataSimpleReturn Process(IDatabase database, IDatabaseParameters parameters, String lang)
        {

            try
            {
                // Only the declared type is changed; the value is kept. Parameters that are
                // missing are skipped without error.
                foreach (GFBatchRetypeParam param in this.retypeParams)
                {
                    // This lowercased copy is not used. The lookup uses the name as written.
                    String name = param.name.ToLower();
                    
                    DataInterfaces.Data.IDatabaseParameter p_param = parameters.GetParameter(param.name);
                    if (p_param != null)
                    {
                        p_param.type = param.type;
                    }
                    
                }

            }
            catch (Exception exc)
            {
            }

            return new SimpleReturn(0);
        }

        /// <summary>
        /// Metoda, která vytvoří novou akci.
        /// </summary>
        /// <param name="retype">XmlNode, ve kterém jsou hodnoty pro vytvoření akce</param>
        /// <param name="parent">Batch, ke kterému budeme přidávat podřízené akce</param>
        /// <returns>Instance batche</returns>
        public IBatchAction CreateObject(XmlNode retype, IBatch parent)
        {
            // Attribute names are case-sensitive here. Only child elements named exactly "param"
            // become retype entries, in document order.
            GFBatchRetype _retype = new GFBatchRetype();

            try
            {
                if (retype.Attributes != null)
                    foreach (XmlAttribute atribute in retype.Attributes)
                    {
                        switch (atribute.Name)
                        {
                            case "executeIfOperation":
                                _retype.executeIfOperation = GFResources.__GetExecuteEnumFromString(atribute.Value);
                                break;
                            case "executeIfColumn":
                                _retype.executeIfColumn = atribute.Value;
                                break;
                            case "executeIfValue":
                                _retype.executeIfValue = atribute.Value;
                                break;
                        }
                    }

                List<GFBatchRetypeParam> retypes = new List<GFBatchRetypeParam>();

                XmlNode iterator = retype.FirstChild;
                while (iterator != null)
                {
                    if (iterator.NodeType == XmlNodeType.Element && iterator.Name.Equals("param"))
                    {
                        retypes.Add(new GFBatchRetypeParam(iterator));
                    }

                    iterator = iterator.NextSibling;
                }

                // The array is assigned only after all children parse. If one fails, the array
                // stays null and the swallowed exception hides it.
                _retype.retypeParams = retypes.ToArray();

            }
            catch (Exception exc)
            {
            }

            return _retype;

        }

        /// <summary>
        /// Skládá XML atributy pro další potřeby
        /// </summary>
        /// <returns></returns>
        private String __GetAttributes()
        {
            String ret = "";


            if (!String.IsNullOrEmpty(this.executeIfColumn))
            {
                ret += String.Format("executeIfColumn=\"{0}\"", this.executeIfColumn);
                ret += String.Format("{0}executeIfOperation=\"{1}\"", ret != "" ? " " : "", GFResources.__GetExecuteEnumToString(this.executeIfOperation));
            }
            // Unlike the other actions, the value is written even without a column, and the column
            // and operation are written only when a column exists.
            if (!String.IsNullOrEmpty(this.executeIfValue))
                ret += String.Format("{0}executeIfValue=\"{1}\"", ret != "" ? " " : "", this.executeIfValue);

            if (String.IsNullOrEmpty(ret))
                return "";

            return " " + ret;
        }

        /// <summary>
        /// Skládá string s parametry v XML
        /// </summary>
        /// <returns></returns>
        private String __GetParamString()
        {
            StringBuilder sb = new StringBuilder();

            foreach (GFBatchRetypeParam retypeParam in this.retypeParams)
            {
                sb.AppendFormat("\r\n\t\t<param name=\"{0}\" type=\"{1}\" />", retypeParam.name, DatabaseParameter.TypeToString(retypeParam.type));
            }

            String ret = sb.ToString();
            if (!String.IsNullOrEmpty(ret))
                return ret;

            return "";
        }

        /// <summary>
        /// Načte z dané instance IBatch veškerá data a vytvoří z nich validní string pro XML
        /// </summary>
        /// <returns>String v XML syntaxi</returns>
        public String GetXML()
        {
            return String.Format(@"
	<{0}{1}>{2}
	</{0}>", this.TAG, this.__GetAttributes(), this.__GetParamString());
        }
    }
}
