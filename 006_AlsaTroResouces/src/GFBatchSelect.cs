/*
 * Batch step that runs a SELECT and copies the first row's columns into the shared parameter
 * collection so later steps can use them. On first use, initialize scans the query once for
 * replaceable and database parameter names. Process substitutes the values, checks the executeIf
 * condition, reads the result through a DataObject, and collects one parameter per column.
 * CreateObject and GetXML map the query to the CDATA body of a <select> element.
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
	public class GFBatchSelect:IBatchAction
	{
		private object locker=new object();
		private List<string> _replaceableParameters= new List<string>(); 
		private List<string> _databaseParameters= new List<string>(); 
		
		public string TAG
		{
			get { return "select"; }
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
		
		private string _select;
		public string select
		{
			get { return _select; }
			set{_select=value;}
		}
		#endregion
		
		private bool initialized;
		public void initialize()
		{
			//double check lock
			if(initialized){return;}
			// The flag is checked again inside the lock, so concurrent first calls scan the query
			// only once. The lists reflect select as it was at that moment.
			lock(locker)
			{
				if(!initialized)
				{
					this._replaceableParameters=GFResources.ReadReplaceableParameters(this.select);
					this._databaseParameters=GFResources._readDatabaseParameters(this.select);
					initialized=true;
				}
			}
		}
		public IDataSimpleReturn Process(IDatabase database, IDatabaseParameters parameters, string lang)
		{
			this.initialize();
			string SQL=this.select;
			IDatabaseParameters iDatabaseParameters=null;
			try
			{
				// Substitution works on the local SQL copy, so select stays a reusable template.
				foreach(string item in this._replaceableParameters)
				{
	                SQL = GFResources.ReplaceParameter(SQL, item, parameters);
	            }
				
				///seznam parametrů ze selektu
				iDatabaseParameters=parameters.GetSelectedCollection(this._databaseParameters.ToArray());
				//Zjištění, zda akce buď proběhne nebo bude přeskočena
				if(GFResources.__ComputeExecution(this.executeIfColumn,this.executeIfOperation,this.executeIfValue,parameters))
				{
					GFResources.WriteMessage("Condition has been satisfied, batch continue by a next item","GFBatchSelect.Process","INFO",true);
					// Query errors are checked through output.error below, in addition to the
					// exceptions caught at the end.
					DataObject output=new DataObject(database.SafeSelectToReader(SQL,iDatabaseParameters), iDatabaseParameters);
					if(output.error!=null)
		            {
		                GFResources.WriteMessage(output.error.Message
		                                         +"\r\n\tparameters: "+iDatabaseParameters.ToString()
		                                         +"\r\n\tSQL : "+SQL,"GFBatchSelect.Process","ERROR",true);
		                // A query error ends the step with a message-only result flagged with
		                // true. The SQL and parameters appear only in the log.
		                return new SimpleReturn(output.error.Message,true);
		            }
		            // Only row 0 is used, and any further rows are ignored. With no rows, nothing
		            // is collected and the step still succeeds. For example, a first row with Id=5
		            // and Name='x' adds parameters "id" and "name" holding those values.
		            if(output.hasRows)
		            {
		            	string parameters_string="";
		            	for(int i=0;i<output.columns.Length;i++)
		            	{
		            		string properName=output.columns[i].name;
							// Names are lowercased, so later templates must refer to the
							// lowercased column name.
							IDatabaseParameter param=database.CreateIDatabaseParameter(properName.ToLower(),output.data[0][i]);
							parameters_string+=string.Format(" {0}: {1};",properName, param.StringValue(false));
							parameters.CollectParameter(param,true);
		            	}
		            	GFResources.WriteMessage("\tParameters: "+parameters_string,"GFSelect.Process","INFO",false);
					}
					return new SimpleReturn(null,SQL,iDatabaseParameters);
				}
				else
				{
					GFResources.WriteMessage("Condition hasn't been satisfied, the select bypassed to a next batch item.","GFSelect.Process","INFO",true);
				}
				return new SimpleReturn(0);
			}
			catch(Exception exc)
			{
				GFResources.WriteMessage(exc.Message
				                              +"\r\n\tparameters: "+((iDatabaseParameters!=null )? iDatabaseParameters.ToString() : "")
				                              +"\r\n\tSQL : " + SQL,"GFBatchSelect.Process","ERROR",true);
				return new SimpleReturn(exc,SQL,iDatabaseParameters);
			}
		}
		
		/// <summary>
		/// The query body comes from GetCdataSection of the element, and only the three condition
		/// attributes are read. Exceptions are swallowed, and the partly filled object is returned.
		/// </summary>
		public IBatchAction CreateObject(XmlNode select, IBatch parent)
		{
			GFBatchSelect output = new GFBatchSelect();
			try
			{
				if (select.Attributes != null)
					foreach (XmlAttribute attribute in select.Attributes)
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
				output.select = GFResources.GetCdataSection(select);
			}
			catch {}
			return output;
		}
		
		private string __GetAttributes()
		{
			string attributes="";
			if(!string.IsNullOrEmpty(executeIfColumn))
			{
				attributes=string.Format("executeIfColumn=\"{0}\"",executeIfColumn);
				attributes+=string.Format("{0}executeIfOperation=\"{1}\"",(attributes!="" ? " ":""),GFResources.__GetExecuteEnumToString(executeIfOperation));
				attributes+=string.Format("{0}executeIfValue=\"{1}\"",(attributes!="" ? " ":""),executeIfValue);
			}
			return string.IsNullOrEmpty(attributes)?"":" "+attributes;
		}
		
		public string GetXML()
		{
			// The query is wrapped in CDATA with a line break on each side.
			return string.Format("<{0}{1}><![CDATA[\r\n{2}\r\n]]></{0}>",TAG, __GetAttributes(), select);
		}
	}
}
