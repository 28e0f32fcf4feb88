using System;
using System.Collections.Generic;
using DataInterfaces.Data;
using DataInterfaces.Resource;
using DataInterfaces.Enums;
using System.Xml;
using DataInterfaces.Implementations;

namespace AlsaTro.Resouces
{
    /// <summary>
    /// Akce slouží k procházení read-asynchronní akcí, kdy ooperuji s daty, která jsou one-row spojeny se staví načtenými záznamy
    /// </summary>
    public class GFBatchObjectArrayProcess : IBatchAction
    {

        #region IBatchAction properties
        private ExecuteOperation _executeIfOperation;
        private String _executeIfValue;
        private String _executeIfColumn;

        public ExecuteOperation executeIfOperation { get { return this._executeIfOperation; } set { this._executeIfOperation = value; } }
        public String executeIfValue { get { return this._executeIfValue; } set { this._executeIfValue = value; } }
        public String executeIfColumn { get { return this._executeIfColumn; } set { this._executeIfColumn = value; } }
        #endregion

        private List<IBatchAction> _actions = new List<IBatchAction>();

        public List<IBatchAction> actions { get { return this._actions; } }

        /// <summary>
        /// Název obsahujícího elementu v XML, tj. pro XML [<batch name="jmeno_dávky">] se jedná o hodnotu "batch".
        /// </summary>
        public String TAG { get { return "objectArrayProcess"; } }

        /// <summary>
        /// Název proměnné, nad kterou chceme operovat
        /// </summary>
        public String variableName { get; set; }
        /// <summary>
        /// Vytvoří z XML uzlu podřízenou akci a přidá ji do seznamu akcí
        /// </summary>
        /// <param name="node">XML uzel, pro načtení podřízeného</param>
        /// <param name="parent">Nadřazený batch s podporovanými akcemi</param>
        private void setNodeAction(XmlNode node, IBatch parent)
        {
            // Nested actions are matched to supported actions by tag name, ignoring case, so
            // "Email" and "email" pick the same prototype.
            IBatchAction action = Array.Find<IBatchAction>(parent.supportedActions, delegate(IBatchAction x) { return x.TAG.Equals(node.Name, StringComparison.CurrentCultureIgnoreCase); });


            if (action != null)
            {
                // The prototype only serves as a factory, and the new child is built from the
                // node. A null result adds nothing to the list.
                IBatchAction resultAction = action.CreateObject(node, parent);

                if (resultAction != null)
                    actions.Add(resultAction);
            }
            else
            {
                // An unknown tag is not dropped. A failure action takes its place, so the nested
                // batch stops at that point when it runs instead of skipping the step.
                IBatchAction error = GFBatchFailure.CreateFullfilledFailure(String.Format("Nebyla nalezena akce {0}. Nelze pokračovate ve zpracování dávky!", node.Name));
                actions.Add(error);
                GFResources.WriteErrorMessage(new Exception(String.Format("Nebyla nalezena akce {0}", node.Name)), System.Reflection.MethodBase.GetCurrentMethod());
            }
        }
        /// <summary>
        /// Metoda, která vytvoří nový batch.
        /// </summary>
        /// <param name="action">XmlNode, ve kterém jsou hodnoty pro vytvoření batche</param>
        /// <param name="parent">Batch, ke kterému budeme přidávat podřízené akce</param>
        /// <returns>Instance batche</returns>
        public IBatchAction CreateObject(XmlNode action, IBatch parent)
        {
            // This method is called on a prototype instance and always returns a new, separate
            // object. Attribute names here are matched case-sensitively, unlike the e-mail action.
            GFBatchObjectArrayProcess dataIterator = new GFBatchObjectArrayProcess();

            // Any exception during parsing is swallowed, and the partly filled iterator is still
            // returned.
            try
            {
                if (action.Attributes != null)
                    foreach (XmlAttribute atribute in action.Attributes)
                    {
                        switch (atribute.Name)
                        {
                            case "executeIfOperation":
                                dataIterator.executeIfOperation = GFResources.__GetExecuteEnumFromString(atribute.Value);
                                break;
                            case "executeIfColumn":
                                dataIterator.executeIfColumn = atribute.Value;
                                break;
                            case "executeIfValue":
                                dataIterator.executeIfValue = atribute.Value;
                                break;
                            case "objectArrayVariable":
                                dataIterator.variableName = atribute.Value;
                                break;
                        }
                    }

                XmlNode iterator = action.FirstChild;
                while (iterator != null)
                {
                    switch (iterator.NodeType)
                    {
                        case XmlNodeType.Element:
                            dataIterator.setNodeAction(iterator, parent);
                            break;
                        // Plain text and CDATA children each become a text action, in document
                        // order. This is what lets the CDATA written by GetXML be read back in.
                        case XmlNodeType.Text:
                            dataIterator.actions.Add(createActionFromText(iterator.InnerText));
                            break;
                        case XmlNodeType.CDATA:
                            dataIterator.actions.Add(createActionFromText(((XmlCDataSection)iterator).Value));
                            break;
                    }

                    iterator = iterator.NextSibling;
                }
            }
            catch (Exception exc)
            {
            }

            return dataIterator;
        }

        private IBatchAction createActionFromText(String text)
        {
            GFBatchAction ret = new GFBatchAction();
            ret.action = text;
            ret.initialize();
            return ret;
        }

        /// <summary>
        /// Skládá XML atributy pro další potřeby
        /// </summary>
        /// <returns></returns>
        private String __GetAttributes()
        {
            // The condition attributes are written only when a column is set. Operation and value
            // are emitted together with it, even if the value is empty.
            String ret = "";
            if (!String.IsNullOrEmpty(this.executeIfColumn))
            {
                ret += String.Format("executeIfColumn=\"{0}\"", this.executeIfColumn);
                ret += String.Format("{0}executeIfOperation=\"{1}\"", ret != "" ? " " : "", GFResources.__GetExecuteEnumToString(this.executeIfOperation));
                ret += String.Format("{0}executeIfValue=\"{1}\"", ret != "" ? " " : "", this.executeIfValue);
            }

            if (String.IsNullOrEmpty(ret))
                return "";

            return " " + ret;
        }

        /// <summary>
        /// Načte z dané instance IBatch veškerá data a vytvoří z nich validní string pro XML
        /// </summary>
        /// <returns>String v XML syntaxi</returns>
        public String GetXML()
        {
            // Child actions are written as their own elements, so CreateObject reads them back the
            // same way.
            String _actions = "";
            foreach (IBatchAction action in this.actions)
            {
                _actions += action.GetXML();
            }

            return String.Format(@"<{0} objectArrayVariable=""{1}""{3}>{2}</{0}>",
                this.TAG,
                this.variableName,
                _actions,
                __GetAttributes());
        }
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
            IDatabaseParameter parameter = parameters.GetParameter(variableName);

            // The parameter is accepted if it is declared object_array or if its value already is
            // an IDataObject. A missing parameter gives an error return, not an exception.
            if (parameter == null || (parameter.type != DataValueType.object_array && !(parameter.RequiredTypeValue() is IDataObject)))
            {
                return new SimpleReturn(String.Format(GetLangItem(lang, "sys_object_array_bad_type", "Požadovaná proměnná [{0}] není typu object_array!").title, this.variableName));
            }

            IDataObject data_object = parameter.RequiredTypeValue() as IDataObject;

            if (data_object == null)
            {
                return new SimpleReturn(GetLangItem(lang, "sys_object_array_no_data", "Nebyla nalezena žádná data!").title);
            }

            // The rows are written into a clone, so the caller's parameters are not changed by the
            // iteration. The same clone is reused for every row, so a column value from one row
            // stays visible in later rows unless it is overwritten.
            IDatabaseParameters cloned = parameters.Clone() as IDatabaseParameters;
            GFBatch batch = new GFBatch();
            // A throwaway batch runs the child actions. It gets the list as an array copy, so the
            // action set is fixed for the whole loop.
            batch.actions = this.actions.ToArray();
            

            for (int row = 0; row < data_object.data.Length; row++)
            {
                foreach (IReaderColumn column in data_object.columns)
                {
                    cloned.CollectParameter(column.name, DatabaseParameter.GetTypeFromString(column.type), data_object.GetValue(row, column.name).value, true, true);
                }

                // Iteration stops at the first row whose nested run reports an error, and that
                // error is returned. Rows already processed are not undone.
                var error = Array.Find(batch.Process(database, cloned, lang), delegate(IDataSimpleReturn x) { return x.IsError; });
                if (error != null)
                    return error;
            }

            return new SimpleReturn(0);
        }

        private static lang_item GetLangItem(String lang, String langId, String defText)
        {
            // If the language table has no entry, the built-in Czech text is used as the title.
            lang_item item = lang_settings.get_title(lang, langId);

            if (item == null)
            {
                item = new lang_item(lang);
                item.title = defText;
            }

            return item;
        }
    }
}
