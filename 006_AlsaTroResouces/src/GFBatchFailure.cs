/*
 * Batch step that, when its executeIf condition holds, returns an error result carrying a
 * localized message instead of touching the database. Messages are kept in langs keyed by language
 * code and are filled by CreateObject from child elements or direct text. Alternatively, the
 * message can be looked up by langId through lang_settings. GetXML writes the step back as a
 * <failure> element with one CDATA child per non-empty language.
 */
using System;
using System.Collections;
using System.Xml;
using DataInterfaces.Data;
using DataInterfaces.Resource;
using DataInterfaces.Implementations;
using DataInterfaces.Enums;

namespace AlsaTro.Resouces
{
	public class GFBatchFailure:IBatchAction
	{
		public string TAG
		{
			get { return "failure"; }
		}
		
		#region IBatchAction Members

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
		
		
		
		/// <summary>
		/// Keys are the lowercased element names from the XML, or "cze" for text placed directly in
		/// the element. Process looks up the lang argument exactly as given, and Hashtable keys are
		/// case-sensitive, so the argument must match that case.
		/// </summary>
		private Hashtable _langs= new Hashtable();
		public Hashtable langs
		{
			get { return _langs; }
			set{_langs=value;}
		}
		
		private string _langId;
		public string langId
		{
			get { return _langId; }
			set{_langId=value;}
		}

		/// <summary>
		/// Does nothing; the message needs no preparation.
		/// </summary>
		public void initialize()
		{
		}
		
		public IDataSimpleReturn Process(IDatabase database, IDatabaseParameters parameters, string lang)
		{
			this.initialize();
			IDatabaseParameters iDatabaseParameters=null;
			string Message="";
			try
			{
				//Zjištění, zda akce buď proběhne nebo bude přeskočena
				if(GFResources.__ComputeExecution(this.executeIfColumn,this.executeIfOperation,this.executeIfValue,parameters))
				{

					GFResources.WriteMessage("Condition has been satisfied, FAILURE has been called","GFBatchFailure.Process","INFO",true);
					// The "cze" entry is the fallback. For example, with langs holding only "cze",
					// lang "eng" and no langId, the message stays the "cze" text. With no "cze"
					// entry at all, the message is empty.
					Message=langs["cze"]!=null?langs["cze"].ToString():"";
					if(!string.IsNullOrEmpty(langId))
					{
						// When langId is set, langs[lang] is not consulted. A non-null title from
						// lang_settings replaces the fallback, while a missing item or a null
						// title keeps it.
						lang_item item=lang_settings.get_title(lang,langId);
						Message=item!=null?item.title?? Message:Message;
					}
					else
					{
						Message=_langs[lang]!=null?_langs[lang].ToString():Message;
					}
					// A met condition is reported as an error result built from the message, with
					// empty SQL and the full parameter collection.
					return new SimpleReturn(new Exception(Message), "", parameters);
				}
				else
				{
					GFResources.WriteMessage("Condition hasn't been met, process passed to the next batch item.","GFBatchFailure.Process","INFO",true);
				}
				return new SimpleReturn(0);
			}
			catch(Exception exc)
			{
				GFResources.WriteMessage(exc.Message,"GFBatchFailure.Process","ERROR",true);
				return new SimpleReturn(exc, Message, iDatabaseParameters);
			}
		}
		
		public GFBatchFailure()
		{
		}

		/// <summary>
		/// Each child element adds one language under its lowercased name, with GetCdataSection
		/// supplying the text. CDATA or text placed directly in the element goes under "cze".
		/// Hashtable.Add throws on a repeated key, for example two text parts or two &lt;eng&gt;
		/// children. The catch then ends parsing, keeping the attributes and whatever entries were
		/// gathered before that point.
		/// </summary>
		public IBatchAction CreateObject(XmlNode action, IBatch parent)
		{
			GFBatchFailure output = new GFBatchFailure();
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
							case "langId":
								output.langId=attribute.Value;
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
							case XmlNodeType.Element:
						    	output.langs.Add(node.Name.ToLower(), GFResources.GetCdataSection(node));
								break;
							case XmlNodeType.CDATA:
						    	output.langs.Add("cze", (node as XmlCDataSection).Value?? "");
								break;
							case XmlNodeType.Text:
								output.langs.Add("cze", node.InnerText);
						    	break;
							default:
						    	break;
						}
					}
				}
				else
				{
					// An element without children still gets a "cze" entry from GetCdataSection.
					output.langs.Add("cze", GFResources.GetCdataSection(action));
				}
			}
			catch {}
			return output;
		}
		
		private string __GetAttributes()
		{
			string attributes="";
			if(!string.IsNullOrEmpty(executeIfColumn))
			{
				attributes+=string.Format("executeIfColumn=\"{0}\"",executeIfColumn);
				attributes+=string.Format("{0}executeIfOperation=\"{1}\"",(attributes!="" ? " ":""),GFResources.__GetExecuteEnumToString(executeIfOperation));
				attributes+=string.Format("{0}executeIfValue=\"{1}\"",(attributes!="" ? " ":""),executeIfValue);
			}
			if(!string.IsNullOrEmpty(langId))
			{
				attributes+=string.Format("{0}langId=\"{1}\"",(attributes!="" ? " ":""),langId);
			}
			// The leading space is added here, so GetXML inserts the result directly after the
			// tag.
			return string.IsNullOrEmpty(attributes)? "" : " "+attributes;
		}
		private string __GetParamString()
		{
			System.Text.StringBuilder sb=new System.Text.StringBuilder();
			// Entries with empty text are left out. The output order follows Hashtable
			// enumeration, not the order in which entries were read from the XML.
			foreach(DictionaryEntry entry in langs)
			{
				if(!string.IsNullOrEmpty(entry.Value.ToString()))
				{
					sb.AppendFormat("\r\n\t\t<{0}><![CDATA[\r\n{1}\r\n]]></{0}>",entry.Key,entry.Value.ToString());
				}
			}
			string retval=sb.ToString();
			if(!string.IsNullOrEmpty(retval))
			{
				return retval;
			}
			return "";
		}
		public string GetXML()
		{
			return string.Format("\r\n\t<{0}{1}>{2}\r\n\t</{0}>",TAG, __GetAttributes(), __GetParamString());
		}
		#endregion
		
		/// <summary>
		/// Builds a failure whose condition is column "1", operation equal, value "1", with the
		/// given text stored as the "cze" message.
		/// </summary>
		public static IBatchAction CreateFullfilledFailure(string text)
		{
			return new GFBatchFailure(){_executeIfColumn="1",_executeIfOperation=ExecuteOperation.equal,_executeIfValue="1",langs={{"cze",text}}};
		}
	}
}
