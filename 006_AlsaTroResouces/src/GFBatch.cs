/*
 * Represents a named batch of actions that is loaded from a <batch> XML element and written back
 * in the same shape. CreateObject is called on a prototype whose supportedActions holds one
 * instance per action kind. It walks the element's children, asks the prototype with a matching
 * TAG to build each action, and stores the actions in document order. Process then runs those
 * actions one after another against the database, and GetXML serializes the batch through each
 * action's own GetXML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using DataInterfaces.Data;
using DataInterfaces.Resource;

namespace AlsaTro.Resouces
{
	public class GFBatch:IBatch, IBase
	{
		#region IBatch Members
		private IBatchAction[] _actions;
		public IBatchAction[] actions
		{
			get { return _actions; }
			set{_actions=value;}
		}
		
		public List<IBatchAction> ActionList
		{
			get
        	{
        		// A new list is built on every read, so adding to or removing from it does not
        		// change the batch's actions.
        		return new List<IBatchAction>(this.actions);
        	}
		}
		
		
		private IBatchAction[] _supportedActions;
		[Browsable(false)]
		public IBatchAction[] supportedActions
		{
			get { return _supportedActions; }
			set{_supportedActions=value;}
		}
		
		/// <summary>
		/// Results are collected in action order. The loop stops right after the first result whose
		/// error is set, so that failing result is the last element and later actions never run.
		/// When no result carries an error, the array holds one result per action.
		/// </summary>
		public IDataSimpleReturn[] Process(IDatabase database, IDatabaseParameters parameters, string lang)
		{
			List<IDataSimpleReturn> retList=new List<IDataSimpleReturn>();
			foreach(IBatchAction act in this.actions)
			{
				IDataSimpleReturn res= act.Process(database, parameters, lang);
				retList.Add(res);
				if(res.error!=null)
				{
					break;
				}
			}
			return retList.ToArray();
		}

		private bool _system;
		public bool system
		{
			get { return _system; }
			set{_system=value;}
		}

		private string _id;
		public string id
		{
			get { return _id; }
			set{_id=value;}
		}
		
		#endregion

		#region IBase Members

		public string TAG
		{
			get { return "batch"; }
		}
		
		private string _comment;
		public string comment
		{
			get { return _comment; }
			set{_comment=value;}
		}



		
		/// <summary>
		/// Only the name and system attributes are read, and any other attribute is ignored. Action
		/// prototypes come from this object's own _supportedActions, not from the new instance.
		/// </summary>
		IBase IBase.CreateObject(XmlNode node)
		{
			GFBatch instance = new GFBatch();
			if (node.Attributes != null)
				foreach (XmlAttribute attribute in node.Attributes)
				{
					switch (attribute.Name)
					{
						case "name":
							instance._id = attribute.Value;
							break;
						case "system":
							instance.system = System.Xml.XmlConvert.ToBoolean(attribute.Value);
							break;
						default:
							break;
					}
				}
			XmlNode newNode = node.FirstChild;
			List<IBatchAction> loads = new List<IBatchAction>();
			while (newNode != null)
			{
				IBatchAction content = Array.Find(this._supportedActions,x=> x.TAG==newNode.Name);
				if (content != null)
				{
					loads.Add(content.CreateObject(newNode,this));
				}
				else
				{
		    		// A child named like GFResources.selectedDatabaseType that has children is
		    		// entered rather than skipped, so actions nested in that block are read as if
		    		// they were direct children. Blocks with any other name, and any node matching
		    		// no action tag, are passed over.
		    		if(newNode.Name==GFResources.selectedDatabaseType && newNode.FirstChild!=null)
		    		{
		    			//zvlnitř databázového bloku musí existovat odpovídající typ DB a pak pokračujem s tělem bloku
		    			newNode=newNode.FirstChild;
		    			continue;
		    		}
				}
				// Climbs back out of a finished database block. When the current node is the last
				// child, the walk steps up until it finds a parent with a next sibling or reaches
				// the batch element, then moves to that sibling. For example, after the last
				// action inside the selected block, it continues with the block's own next
				// sibling.
				while (newNode.NextSibling == null && newNode.ParentNode != null && newNode.ParentNode != node)
					newNode = newNode.ParentNode;
				newNode = newNode.NextSibling;
			}
			instance._actions = loads.ToArray();
			return instance;
		}
		
		public string GetXML()
		{
			System.Text.StringBuilder sb= new System.Text.StringBuilder();
			foreach(var act in this.actions)
			{
				sb.AppendLine("\t"+act.GetXML());
			}
			// The placeholders are: 0 the tag, 1 the id, 2 the optional comment, 3 the actions'
			// XML, and 4 the system attribute, which is written only when system is true.
			return string.Format("<{0} name=\"{1}\"{4}>{2}\r\n{3}\r\n</{0}>",TAG, id,
			                     (!string.IsNullOrEmpty(comment))? "\r\n\t<!--"+comment+"-->\r\n" : "",sb.ToString(),(this.system)? " system=\"true\"" : ""
			                    );
		}

		#endregion
	}
}
