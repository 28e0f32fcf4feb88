/*
 * Executes one SQL command as a batch step and converts it to and from an <action> XML element.
 * CreateObject fills in the condition attributes and the SQL text. On the first Process call,
 * initialize scans that text once for replaceable and database parameter names. Each Process call
 * then substitutes the replaceable names into the SQL, picks the named database parameters out of
 * the shared collection, checks the executeIf condition, and either runs the SQL or returns an
 * empty result.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DataInterfaces.Data;
using DataInterfaces.Resource;
using DataInterfaces.Implementations;
using DataInterfaces.Enums;

namespace AlsaTro.Resouces
{
	public class GFBatchAction:IBatchAction
	{
		/// <summary>
		/// Guards the one-time scan in initialize; each instance has its own lock object.
		/// </summary>
		private object locker=new object();
		private List<string> _replaceableParameters= new List<string>(); 
		private List<string> _databaseParameters= new List<string>(); 

		public string TAG
		{
			get { return "action"; }
		}
		
		#region IBatchAction Members
		private string _comment;
		public string comment
		{
			get { return _comment; }
			set{_comment=value;}
		}
		
		private ExecuteOperation _executeIfOperation;
		public ExecuteOperation executeIfOperation
		{
			get { return _executeIfOperation; }
			set{_executeIfOperation=value;}
		}

		private string _executeIfValue;
		public string executeIfValue
		{
			get { return _executeIfValue; }
			set{_executeIfValue=value;}
		}

		private string _executeIfColumn;
		public string executeIfColumn
		{
			get { return _executeIfColumn; }
			set{_executeIfColumn=value;}
		}
		
		
		private string _action;
		public string action
		{
			get { return _action; }
			set{_action=value;}
		}
		
		private bool _suppress_debug_message;
		public bool suppress_debug_message
		{
			get { return _suppress_debug_message; }
			set{_suppress_debug_message=value;}
		}
		
		#endregion
		
		/// <summary>
		/// The parameter lists are taken from action as it is at the first call. Changing action
		/// afterwards does not refresh them, because initialized stays true.
		/// </summary>
		private bool initialized;
		public void initialize()
		{
			//double check lock
			if(initialized){return;}
			lock(locker)
			{
				// Checked again inside the lock so that two threads arriving together scan the
				// text only once.
				if(initialized){return;}
				this._replaceableParameters=GFResources.ReadReplaceableParameters(this.action);
				this._databaseParameters=GFResources._readDatabaseParameters(this.action);
				initialized=true;
			}
		}
		
		
		public IDataSimpleReturn Process(IDatabase database, IDatabaseParameters parameters, string lang)
		{
			this.initialize();
			string SQL=this.action;
			IDatabaseParameters iDatabaseParameters=null;
			try
			{
				// Substitution works on the local SQL copy and leaves action unchanged, so the
				// same template is reused on every call.
				foreach(string item in this._replaceableParameters)
				{
	                SQL = GFResources.ReplaceParameter(SQL, item, parameters);
	            }
				// The subset is taken before the condition is checked, so the catch block can log
				// it if the condition check or the SQL fails.
				iDatabaseParameters=parameters.GetSelectedCollection(this._databaseParameters.ToArray());
				//Zjištění, zda akce buď proběhne nebo bude přeskočena
				if(GFResources.__ComputeExecution(this.executeIfColumn,this.executeIfOperation,this.executeIfValue,parameters))
				{
					// suppress_debug_message silences only this success log; the skip message
					// below is written regardless. CreateObject never sets it, so it stays false
					// for actions loaded from XML.
					if(!suppress_debug_message)
					{
						GFResources.WriteMessage("Condition has been satisfied, batch continue by a next item"
							+"\r\n\tparameters: "+((iDatabaseParameters!=null )? iDatabaseParameters.ToString() : "")
							+"\r\n\tSQL:\r\n"+SQL,"GFBatchAction.Process","INFO",true);
					}
					return database.SafeProcessSQL(SQL,iDatabaseParameters);
				}
				else
				{
					GFResources.WriteMessage("Condition hasn't been satisfied, the action bypassed to a next batch item.","GFBatchAction.Process","INFO",true);
				}
				// A skipped action returns SimpleReturn(0) instead of running anything.
				return new SimpleReturn(0);
			}
			catch(Exception exc)
			{
				// Exceptions are logged together with the parameters and the substituted SQL, then
				// returned as a result rather than rethrown, so the caller always receives a
				// return value.
				GFResources.WriteMessage(exc.Message
				                         +"\r\n\tparameters: "+((iDatabaseParameters!=null )?iDatabaseParameters.ToString() : "")
				                         +"\r\n\tSQL:\r\n"+SQL
				                         ,"GFBatchAction.Process","ERROR",true);
				return new SimpleReturn(exc, SQL, iDatabaseParameters);
			}
		}
		
		
		/// <summary>
		/// Text and CDATA children both set action, and a comment child sets comment; when several
		/// appear, the last one wins. An element with no children takes its InnerText. Any
		/// exception while reading is swallowed, and the partly filled object is returned.
		/// </summary>
		public IBatchAction CreateObject(XmlNode action, IBatch parent)
		{
			GFBatchAction output = new GFBatchAction();
			try
			{
				if (action.Attributes != null)
					foreach (XmlAttribute attribute in action.Attributes)
					{
						switch (attribute.Name)
						{
							case "executeIfOperation":
								output.executeIfOperation = GFResources.__GetExecuteEnumFromString(attribute.Value);
								break;
							case "executeIfColumn":
								output.executeIfColumn = attribute.Value;
								break;
							case "executeIfValue":
								output.executeIfValue = attribute.Value;
								break;
							default:
								break;
						}
					}
				if (action.HasChildNodes)
				{
					for (XmlNode node = action.FirstChild; node != null; node = node.NextSibling)
					{
						switch (node.NodeType)
						{
							case XmlNodeType.Comment:
								output.comment=node.InnerText;
								break;
							case XmlNodeType.CDATA:
								output.action = (node as XmlCDataSection).Value;
								break;
							case XmlNodeType.Text:
								output.action = node.InnerText;
								break;
							default:
								break;
						}
					}
				}
				else
				{
					output.action = action.InnerText;
				}
			}
			catch {}
			return output;
		}
		
		/// <summary>
		/// Writes the three condition attributes together, and only when executeIfColumn is set;
		/// otherwise the result is empty. No leading space is added here, because GetXML adds it.
		/// </summary>
		private string __GetAttributes()
		{
			string attributes="";
			if(!string.IsNullOrEmpty(executeIfColumn))
			{
				attributes=string.Format("executeIfColumn=\"{0}\"",executeIfColumn);
				attributes+=string.Format("{0}executeIfOperation=\"{1}\"",(attributes!="" ? " ":""),GFResources.__GetExecuteEnumToString(executeIfOperation));
				attributes+=string.Format("{0}executeIfValue=\"{1}\"",(attributes!="" ? " ":""),executeIfValue);
			}
			return attributes;
		}
		public string GetXML()
		{
			string attributes=__GetAttributes();
			// The SQL is wrapped in CDATA with a line break on each side, and the comment, when
			// present, is placed before it.
			return string.Format("<{0}{1}>{2}<![CDATA[\r\n{3}\r\n]]></{0}>",TAG, (!string.IsNullOrEmpty(attributes))? " "+attributes : "",
			                     (!string.IsNullOrEmpty(comment))? "\r\n\t<!--"+comment+"-->\r\n" : "",
			                     action
			                    );
		}
	}
}
