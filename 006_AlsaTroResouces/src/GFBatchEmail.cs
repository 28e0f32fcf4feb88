/*
 * Sends e-mails as one step of a batch, configured from an XML element tagged "email" whose
 * attributes and child sections CreateObject reads and GetXML writes back out. Before use,
 * initialize runs __ProcessInput once over the e-mail query, the attachment query, the body and
 * the subject, caching their placeholder names until a setter clears the flag. Process checks the
 * execute-if condition, runs the e-mail query and the optional attachment query, and then handles
 * each e-mail row in turn. For each row it copies the row's columns into a cloned parameter
 * collection, fills in the address, subject and body templates from that clone, and hands one
 * message to email.ThreadingSendEmail.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DataInterfaces;
using DataInterfaces.Data;
using DataInterfaces.Resource;
using DataInterfaces.Enums;
using System.Xml;
using DataInterfaces.Implementations;
using System.Net.Mail;
using System.IO;

namespace AlsaTro.Resouces
{
    /// <summary>
    /// Akce, která slouží k poslání é-mailů z databáze
    /// </summary>
    public class GFBatchEmail : IBatchAction
    {

        #region IBatchAction properties
        private bool _asynchronous;
        private String _recipients;
        private String _reply_to;
        private String _sender;
        /// <summary>
        /// Each of these four helpers keeps the raw text in regular; after __ProcessInput it also
        /// holds the merged text, its placeholder names and its database parameter names, which
        /// Process reads instead of rescanning the text.
        /// </summary>
        private __SqlHelper _select_for_email = new __SqlHelper();
        private __SqlHelper _select_for_attachment = new __SqlHelper();
        private __SqlHelper _subject = new __SqlHelper();
        private __SqlHelper _body = new __SqlHelper();
        private String _blind_copy;
        /// <summary>
        /// The file_name, file_bytes, repository_file_name and repository_path values are used as
        /// column names in the attachment query's result, not as literal file names or data.
        /// </summary>
        private String _file_name;
        private String _file_bytes;
        private String _repository_file_name;
        private String _repository_path;
        /// <summary>
        /// These three values are passed together to GFResources.__ComputeExecution at the start of
        /// Process to decide whether the e-mail is sent at all.
        /// </summary>
        private ExecuteOperation _executeIfOperation;
        private String _executeIfValue;
        private String _executeIfColumn;
        /// <summary>
        /// Cleared by the four setters below that change query or template text, so the next
        /// initialize rebuilds the cached placeholder data from the new text.
        /// </summary>
        private bool initialized;

        public bool asynchronous { get { return this._asynchronous; } set { this._asynchronous = value; } }
        public String recipients { get { return this._recipients; } set { this._recipients = value; } }
        public String reply_to { get { return this._reply_to; } set { this._reply_to = value; } }
        public String sender { get { return this._sender; } set { this._sender = value; } }
        public String selectForEmail { get { return this._select_for_email.regular; } set { this._select_for_email.regular = value; initialized = false; } }
        public String selectForAttachment { get { return this._select_for_attachment.regular; } set { this._select_for_attachment.regular = value; initialized = false; } }
        public String subject { get { return this._subject.regular; } set { this._subject.regular = value; initialized = false; } }
        public String body { get { return this._body.regular; } set { this._body.regular = value; initialized = false; } }
        public String blind_copy { get { return this._blind_copy; } set { this._blind_copy = value; } }
        public String file_name { get { return this._file_name; } set { this._file_name = value; } }
        public String file_bytes { get { return this._file_bytes; } set { this._file_bytes = value; } }
        public String repository_file_name { get { return this._repository_file_name; } set { this._repository_file_name = value; } }
        public String repository_path { get { return this._repository_path; } set { this._repository_path = value; } }

        /// <summary>
        /// Název obsahujícího elementu v XML, tj. pro XML [<email name="jmeno_dávky">] se jedná o hodnotu "email".
        /// </summary>
        public String TAG { get { return "email"; } }
        public ExecuteOperation executeIfOperation { get { return this._executeIfOperation; } set { this._executeIfOperation = value; } }
        public String executeIfValue { get { return this._executeIfValue; } set { this._executeIfValue = value; } }
        public String executeIfColumn { get { return this._executeIfColumn; } set { this._executeIfColumn = value; } }
        #endregion



        /// <summary>
        /// Fills the derived fields of a helper from its regular text: placeholder names found in
        /// it, merged text built from them, and the database parameter names read from that merged
        /// text, which __ProcessDataObject later uses to pick query parameters.
        /// </summary>
        private void __ProcessInput(__SqlHelper data)
        {
            List<String> founded = GFResources.ReadReplaceableParameters(data.regular);
            data.merged = GFResources.GetMergedData(data.regular, founded);
            data.replaceableParams = founded.ToArray();
            data.databaseParams = GFResources._readDatabaseParameters(data.merged).ToArray();
        }

        private object locker = new object();
        /// <summary>
        /// Double-checked locking: the unlocked test skips the lock once everything is prepared,
        /// and the second test inside the lock avoids redoing the work when another thread finished
        /// it while this one waited.
        /// </summary>
        public void initialize()
        {
            if (initialized)
                return;

            lock (locker)
            {
                if (initialized)
                    return;

                __ProcessInput(this._select_for_email);
                __ProcessInput(this._select_for_attachment);
                __ProcessInput(this._body);
                __ProcessInput(this._subject);
                // Set only after all four helpers are processed, so a caller passing the unlocked
                // check never sees half-prepared helpers.
                initialized = true;

            }

        }

        /// <summary>
        /// Substitutes the current parameter values for the placeholders in the merged text, then
        /// runs the result as a query with only the parameters named in databaseParams. Failures
        /// are not thrown but returned as an ErrorDataObject, so callers must check its error
        /// property.
        /// </summary>
        private IDataObject __ProcessDataObject(IDatabase database, __SqlHelper sqlHelper, IDatabaseParameters parameters)
        {
            DataObject ret = new DataObject();

            String select = sqlHelper.merged;
            foreach (String founded in sqlHelper.replaceableParams)
            {
                IDatabaseParameter parameter = parameters.GetParameter(founded);
                select = GFResources.ReplaceParameter(select, founded, parameter);
            }
            try
            {
                // An empty text, for example when no query was configured, is not run against the
                // database; the result is built from the parameters alone.
                if (String.IsNullOrEmpty(select))
                {
                    return new DataObject(parameters);
                }
                else
                {
                    IDatabaseParameters pars = parameters.GetSelectedCollection(sqlHelper.databaseParams);
                    return new DataObject(database.SafeSelectToReader(select, pars), pars);
                }
            }
            catch (Exception exc)
            {
                return new ErrorDataObject(exc, select, parameters);
            }
        }

        /// <summary>
        /// Turns one result row into parameters: each column's value first has its own placeholders
        /// replaced from pars, then is collected under the column's unified name. Because pars
        /// grows inside the loop, a later column's value can refer to an earlier column of the same
        /// row.
        /// </summary>
        private void __AppendParamsFromQuery(IDataObject array, IDatabaseParameters pars, int row)
        {
            if (array != null && array.data != null && array.data.Length > 0)
            {
                // The guard checks only that some data exists; the row must already be a valid
                // index, which Process ensures by looping below data.Length.
                for (int col = 0; col < array.data[row].Length; col++)
                {
                    String theValue = __ReplaceParamsInString(array.GetValue(row, col).asString, pars);

                    DatabaseParameter parameter = new DatabaseParameter(array.columns[col].GetUnifiedName(), theValue);
                    pars.CollectParameter(parameter, true);
                }
            }

        }

        /// <summary>
        /// Scans the input for placeholders on every call; used for sender, recipients, reply-to
        /// and blind copy, whose text is not cached by initialize.
        /// </summary>
        private String __ReplaceParamsInString(String input, IDatabaseParameters pars)
        {
            String ret = input;
            List<String> select_params = GFResources.ReadReplaceableParameters(ret);
            foreach (String param in select_params)
            {
                IDatabaseParameter p_parameter = pars.GetParameter(param);
                ret = GFResources.ReplaceParameter(ret, param, p_parameter, false);

            }

            return ret;
        }

        /// <summary>
        /// Uses placeholder names found earlier by __ProcessInput, so the text is not rescanned;
        /// Process uses it for the body and subject merged text.
        /// </summary>
        private String __ReplaceParamsInString(String input, String[] foundedParams, IDatabaseParameters pars)
        {
            String ret = input;
            foreach (String param in foundedParams) 
            {
                IDatabaseParameter p_parameter = pars.GetParameter(param);
                ret = GFResources.ReplaceParameter(ret, param, p_parameter, false);

            }

            return ret;
        }

        /// <summary>
        /// Metoda, pomocí níž se "spustí" akce dané instance IBatchAction.
        /// </summary>
        /// <param name="database">Databáze, se kterou se pracuje (kvůli readeru)</param>
        /// <param name="parameters">Parametry IDatabaseParameters, které mohou nést nějaký informace</param>
        /// <param name="lang">Jazykové nastěvení - hodnota ve tvaru (en-GB, cs-CZ, ...)</param>
        /// <returns>IDataSimpleReturn při úspěchu s hodnotou 0, neúspěch .Error = true</returns>
        public IDataSimpleReturn Process(IDatabase database, IDatabaseParameters parameters, String lang)
        {
            // Prepares the cached placeholder data if a setter or a fresh instance left it
            // unprepared.
            this.initialize();
            // Row values are collected into this clone, so the caller's collection is not changed;
            // the condition and both queries below still use the original parameters.
            IDatabaseParameters clone = parameters.Clone() as IDatabaseParameters;

            String body = "";
            try
            {

                // The condition sees only the incoming parameters, not any row values; when it
                // fails no query runs and success (0) is returned.
                if (!GFResources.__ComputeExecution(this.executeIfColumn, this.executeIfOperation, this.executeIfValue, parameters))
                {
                    GFResources.WriteMessage("Condition hasn't been satisfied, the email bypassed to a next batch item.", "GFBatchEmail.Process", "INFO", true);
                    return new SimpleReturn(0);
                }




                IDataObject o_email = null;
                IDataObject o_attachment = null;
                // A failed e-mail query is rethrown here so that the catch block below logs it and
                // returns it as an error result.
                o_email = __ProcessDataObject(database, this._select_for_email, parameters);
                if (o_email.error != null)
                {
                    throw o_email.error;
                }

                // The attachment query runs once, before the row loop and with the original
                // parameters, so every e-mail gets the attachments from the same result rows.
                if (!String.IsNullOrEmpty(this._select_for_attachment.regular))
                    o_attachment = __ProcessDataObject(database, this._select_for_attachment, parameters);

                // One message is built and sent for each row of the e-mail query.
                for (int row = 0; row < o_email.data.Length; row++)
                {
                    // nastavím parametry z query do kolekce parametrů
                    __AppendParamsFromQuery(o_email, clone, row);

                    // připravím\Replacnu si HTML tělo emailu
                    body = string.IsNullOrEmpty(this._body.merged) ? "" : __ReplaceParamsInString(this._body.merged, this._body.replaceableParams, clone);

                    // připravím replacnutý email, kam se poslem zprávu
                    String _recipients = String.IsNullOrEmpty(this.recipients) ? "" : __ReplaceParamsInString(this.recipients, clone);
                    // Reply-to, blind copy and sender use the rescanning overload because their
                    // placeholders are not cached.
                    String _reply_to = String.IsNullOrEmpty(this.reply_to) ? "" : __ReplaceParamsInString(this.reply_to, clone);
                    String[] _blind_copy = new String[0];
                    if (!String.IsNullOrEmpty(this.blind_copy))
                    {
                        // Blind-copy addresses may be separated by commas or semicolons, and empty
                        // entries are dropped: "a@x,,b@y;" becomes the two addresses "a@x" and
                        // "b@y".
                        _blind_copy = __ReplaceParamsInString(this.blind_copy, clone).Split(new String[] { ",", ";" }, StringSplitOptions.RemoveEmptyEntries);
                    }
                    // The emptiness test reads the raw subject text, but the replacement works on
                    // its merged form with the cached placeholder names.
                    String _subject = String.IsNullOrEmpty(this.subject) ? "" : __ReplaceParamsInString(this._subject.merged, this._subject.replaceableParams, clone);
                    String _sender = String.IsNullOrEmpty(this.sender) ? "" : __ReplaceParamsInString(this.sender, clone);
                    // GetXML writes the subject inside a CDATA section padded with line breaks and
                    // tabs, so trimming removes that padding when the XML is read back; the body
                    // is not trimmed.
                    _subject = _subject.Trim(new char[] { '\r', '\n', '\t', ' ' });


                    // připravím přílohy
                    List<Attachment> attachments = new List<Attachment>();
                    // A failed attachment query is only noticed here, inside the loop, so it
                    // raises an error only when the e-mail query returned at least one row.
                    if (o_attachment != null)
                    {
                        if (o_attachment.error != null)
                        {
                            throw o_attachment.error;
                        }

                        // Streams are created again for every e-mail row, so no two messages share
                        // an attachment stream object.
                        for (int attachmentIndex = 0; attachmentIndex < o_attachment.data.Length; attachmentIndex++)
                        {
                            // A null stream, from a missing repository file or a read error, is
                            // skipped below and the e-mail is still sent without that attachment.
                            MemoryStream stream = getAttachmentBytes(o_attachment, attachmentIndex, parameters);
                            String fileName = o_attachment.GetValue(attachmentIndex, this.file_name).asString;
                            if (stream != null)
                                attachments.Add(new Attachment(stream, fileName));
                        }
                    }

                    // Recipients, already substituted above, go through the rescanning replacement
                    // a second time here; the asynchronous flag is passed on to Send.
                    new email.ThreadingSendEmail(clone, __ReplaceParamsInString(_recipients, clone), _subject, body, _blind_copy, attachments.ToArray()) { reply_to = _reply_to, sender = _sender }.Send(this.asynchronous);

                    if (this.asynchronous)
                        GFResources.WriteMessage("Email is procesing asynchronously", "GFBatchEmail.Process", "INFO", true);
                    else
                        GFResources.WriteMessage("Email has been sent.", "GFBatchEmail.Process", "INFO", true);
                }
            }
            catch (Exception exc)
            {
                // An exception stops the remaining rows; messages already handed to
                // ThreadingSendEmail for earlier rows are not undone. The result carries the
                // exception, the last body built and the clone.
                GFResources.WriteMessage(String.Format("\r\nERROR:\r\n{0}", exc.Message), "GFBatchEmail->Process()", "ERROR", true);
                return new SimpleReturn(exc, body, clone);
            }

            return new SimpleReturn(0);
        }

        /// <summary>
        /// The byte column takes precedence: if file_bytes names a column, its bytes are wrapped
        /// directly; otherwise the file is located from the repository name and path columns.
        /// </summary>
        private MemoryStream getAttachmentBytes(IDataObject sfa, int row, IDatabaseParameters pars)
        {
            try
            {
                if (!String.IsNullOrEmpty(this.file_bytes))
                {
                    return new MemoryStream(sfa.GetValue(row, this.file_bytes).asBytes);
                }
                else
                {
                    String repository_file_name = sfa.GetValue(row, this.repository_file_name).asString;
                    String repository_path = sfa.GetValue(row, this.repository_path).asString;
                    // The path is resolved through GFResources.process_path_name relative to the
                    // repository, using the original parameters rather than the per-row clone.
                    FileInfo info = new FileInfo(GFResources.process_path_name(pars, EDirectoryLocation.relativeToRepository, repository_file_name, repository_path));
                    if (info.Exists)
                    {
                        // The file is read into memory and its handle is closed by the using
                        // block, so the returned MemoryStream stays usable after the file is
                        // closed.
                        using (FileStream rstream = info.OpenRead())
                        {
                            Byte[] bytes = new Byte[rstream.Length];
                            rstream.Read(bytes, 0, bytes.Length);

                            return new MemoryStream(bytes);
                        }
                    }

                }

            }
            catch (Exception exc)
            {
                // Errors are logged and swallowed here, and the method then returns null, which
                // Process treats as "no attachment".
                GFResources.WriteMessage(exc.Message, "GFBatchEmail.getAttachmentBytes", "ERROR", true);
            }
            return null;
        }



        /// <summary>
        /// Builds and returns a new instance from the XML node; the current instance is not
        /// changed. If an exception occurs, parsing stops and the partly filled instance is still
        /// returned.
        /// </summary>
        public IBatchAction CreateObject(XmlNode email, IBatch parent)
        {
            GFBatchEmail _email = new GFBatchEmail();

            try
            {
                if (email.Attributes != null)
                    foreach (XmlAttribute atribute in email.Attributes)
                    {
                        // Attribute names are lower-cased before matching, so "blindCopy" and
                        // "BLINDCOPY" both set blind_copy; unknown attributes are ignored.
                        switch (atribute.Name.ToLower())
                        {
                            case "executeifoperation":
                                _email.executeIfOperation = GFResources.__GetExecuteEnumFromString(atribute.Value);
                                break;
                            case "executeifcolumn":
                                _email.executeIfColumn = atribute.Value;
                                break;
                            case "executeifvalue":
                                _email.executeIfValue = atribute.Value;
                                break;
                            case "asynchronous":
                                // Only the exact values "true" and "1" enable asynchronous
                                // sending; "True" or "yes" leave it false.
                                _email.asynchronous = atribute.Value.Equals("true") || atribute.Value == "1";
                                break;
                            case "sender":
                                _email.sender = atribute.Value;
                                break;
                            case "recipients":
                                _email.recipients = atribute.Value;
                                break;
                            case "blindcopy":
                                _email.blind_copy = atribute.Value;
                                break;
                            case "replyto":
                                _email.reply_to = atribute.Value;
                                break;
                            case "filename":
                                _email.file_name = atribute.Value;
                                break;
                            case "filebytes":
                                _email.file_bytes = atribute.Value;
                                break;
                            case "subject":
                                _email.subject = atribute.Value;
                                break;
                            case "body":
                                _email.body = atribute.Value;
                                break;
                            case "repositoryfilename":
                                _email.repository_file_name = atribute.Value;
                                break;
                            case "repositorypath":
                                _email.repository_path = atribute.Value;
                                break;
                        }
                    }

                // Child elements are read after the attributes, so a subject or body element
                // overrides an attribute of the same name; their CDATA text goes through the
                // property setters, which clear initialized.
                XmlNode iterator = email.FirstChild;
                while (iterator != null)
                {
                    switch (iterator.Name.ToLower())
                    {
                        case "subject":
                            _email.subject = GFResources.GetCdataSection(iterator);
                            break;
                        case "body":
                            _email.body = GFResources.GetCdataSection(iterator);
                            break;
                        case "selectforemail":
                            _email.selectForEmail = GFResources.GetCdataSection(iterator);
                            break;
                        case "selectforattachment":
                            _email.selectForAttachment = GFResources.GetCdataSection(iterator);
                            break;
                    }
                    iterator = iterator.NextSibling;
                }
            }
            catch (Exception exc)
            {
            }

            return _email;

        }

        /// <summary>
        /// Skládá XML atributy pro další potřeby
        /// </summary>
        /// <returns></returns>
        private String __GetAttributes()
        {
            // Builds the attribute list for GetXML, always starting with asynchronous, so every
            // later attribute is preceded by a space. executeIfOperation is written only together
            // with executeIfColumn.
            String ret = "";
            ret += String.Format("asynchronous=\"{0}\"", this.asynchronous ? "true" : "false");

            if (!String.IsNullOrEmpty(this.sender))
                ret += String.Format("{0}sender=\"{1}\"", ret != "" ? " " : "", this.sender);
            if (!String.IsNullOrEmpty(this.blind_copy))
                ret += String.Format("{0}blindCopy=\"{1}\"", ret != "" ? " " : "", this.blind_copy);
            if (!String.IsNullOrEmpty(this.file_name))
                ret += String.Format("{0}fileName=\"{1}\"", ret != "" ? " " : "", this.file_name);
            if (!String.IsNullOrEmpty(this.file_bytes))
                ret += String.Format("{0}fileBytes=\"{1}\"", ret != "" ? " " : "", this.file_bytes);
            if (!String.IsNullOrEmpty(this.repository_file_name))
                ret += String.Format("{0}repositoryFileName=\"{1}\"", ret != "" ? " " : "", this.repository_file_name);
            if (!String.IsNullOrEmpty(this.repository_path))
                ret += String.Format("{0}repositoryPath=\"{1}\"", ret != "" ? " " : "", this.repository_path);
            if (!String.IsNullOrEmpty(this.executeIfValue))
                ret += String.Format("{0}executeIfValue=\"{1}\"", ret != "" ? " " : "", this.executeIfValue);

            if (!String.IsNullOrEmpty(this.executeIfColumn))
            {
                ret += String.Format("{0}executeIfColumn=\"{1}\"", ret != "" ? " " : "", this.executeIfColumn);
                ret += String.Format("{0}executeIfOperation=\"{1}\"", ret != "" ? " " : "", GFResources.__GetExecuteEnumToString(this.executeIfOperation));
            }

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
            // Subject and body are always written, each inside a CDATA section with surrounding
            // line breaks and tabs; the two query sections are written only when they have text.
            // CreateObject reads these sections back through GFResources.GetCdataSection.
            StringBuilder sb = new StringBuilder();

            sb.AppendFormat("\r\n\t\t<{0}><![CDATA[\r\n\t\t\t{1}\r\n]]></{0}>", "subject", this.subject);
            sb.AppendFormat("\r\n\t\t<{0}><![CDATA[\r\n\t\t\t{1}\r\n]]></{0}>", "body", this.body);
            if (!String.IsNullOrEmpty(this.selectForEmail))
                sb.AppendFormat("\r\n\t\t<{0}><![CDATA[\r\n\t\t\t{1}\r\n]]></{0}>", "selectForEmail", this.selectForEmail);
            if (!String.IsNullOrEmpty(this.selectForAttachment))
                sb.AppendFormat("\r\n\t\t<{0}><![CDATA[\r\n\t\t\t{1}\r\n]]></{0}>", "selectForAttachment", this.selectForAttachment);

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
            // Wraps the attributes and child sections in an element named by TAG, so the output
            // can be parsed again by CreateObject.
            return String.Format(@"
	<{0}{1}>{2}
	</{0}>", this.TAG, this.__GetAttributes(), this.__GetParamString());
        }
    }
}
