/*
 * Batch step that hashes a text and stores the hex digest as a named text parameter for later
 * steps, without running SQL. The hashedText template is scanned once for replaceable parameter
 * names. Process then substitutes the current parameter values into it, hashes the result with the
 * chosen method through HashText, and collects the digest under paramName. CreateObject and GetXML
 * map all settings to attributes of a self-closing <hash> element.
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
	public class GFBatchHash:IBatchAction
	{
		private object locker=new object();
		private List<string> _replaceableParameters= new List<string>(); 

		public string TAG
		{
			get { return "hash"; }
		}
		
		#region IBatchAction Members

		private string _paramName;
		public string paramName
		{
			get { return _paramName; }
			set{_paramName=value;}
		}
		
		private string _hashedText;
		public string hashedText
		{
			get { return _hashedText; }
			set{_hashedText=value;}
		}
		
		private string _method;
		public string method
		{
			get { return _method; }
			set{_method=value;}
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
		
		#endregion

		
		/// <summary>
		/// Scans hashedText as it is on the first call; later changes to hashedText are not
		/// rescanned.
		/// </summary>
		private bool initialized;
		public void initialize()
		{
			//double check lock
			if(!this.initialized)
			{
				lock(locker)
				{
					if(!this.initialized)
					{
						this._replaceableParameters=GFResources.ReadReplaceableParameters(this.hashedText);
						this.initialized=true;
					}
				}
			}
		}
		
		/// <summary>
		/// Process does not evaluate executeIfColumn, executeIfOperation or executeIfValue. In this
		/// class those values are only read from and written to XML.
		/// </summary>
		public IDataSimpleReturn Process(IDatabase database, IDatabaseParameters parameters, string lang)
		{
			this.initialize();
			try
			{
				string source=this.hashedText;
				foreach(string item in this._replaceableParameters)
				{
	                // Each substitution runs on the local copy, so the template stays unchanged
	                // between calls.
	                source = GFResources.ReplaceParameter(source, item, parameters,false);
	            }
				string hashed=HashText(source,this.method);
				
				// The digest goes into the same parameters collection that GFBatch.Process passes
				// to every later action, so a following action or select can refer to it by
				// paramName.
				parameters.CollectParameter(new DatabaseParameter(this.paramName,DataInterfaces.Enums.DataValueType.text,hashed),true);
			}
			catch(Exception exc)
			{
				// Failures are returned as a result carrying the unsubstituted template rather
				// than being rethrown.
				return new SimpleReturn(exc,this.hashedText,parameters);
			}
			return new SimpleReturn(0);
		}
		
		/// <summary>
		/// Encodes text as UTF-8, hashes it, and returns the bytes as uppercase hex, two characters
		/// per byte. The method name is case-insensitive, and both null and any unrecognised name
		/// use SHA-1. For example, "none" skips hashing, so "AB" becomes bytes 0x41 0x42 and the
		/// result "4142". SHA-256 produces 32 bytes and therefore 64 characters.
		/// </summary>
		public static string HashText(string text, string method)
		{
			try
			{
				System.Text.Encoding encoding = System.Text.Encoding.UTF8;
				Byte[] bytes = encoding.GetBytes(text);
				Byte[] checkSum;
				switch((method ?? "sha1").ToLower())
				{
					case "none"   : checkSum = bytes;
									break;
					case "sha256" : var sha256cs = new System.Security.Cryptography.SHA256Managed();
					                sha256cs.TransformFinalBlock(bytes, 0, bytes.Length);
					                checkSum = sha256cs.Hash;
					                break;
					case "sha512" : var sha512cs = new System.Security.Cryptography.SHA512Managed();
					                sha512cs.TransformFinalBlock(bytes, 0, bytes.Length);
					                checkSum = sha512cs.Hash;
					                break;
					case "md5"    : var md5cs = new System.Security.Cryptography.MD5CryptoServiceProvider();
					                md5cs.TransformFinalBlock(bytes, 0, bytes.Length);
					                checkSum = md5cs.Hash;
					                break;
					// Only the exact spelling "ripmd160" selects RIPEMD-160; any other spelling
					// falls through to the default SHA-1.
					case "ripmd160" : var ripemdcs = new System.Security.Cryptography.RIPEMD160Managed();
					                ripemdcs.TransformFinalBlock(bytes, 0, bytes.Length);
					                checkSum = ripemdcs.Hash;
					                break;
					default       : var sha1cs = new System.Security.Cryptography.SHA1CryptoServiceProvider();
					                sha1cs.TransformFinalBlock(bytes, 0, bytes.Length);
					                checkSum = sha1cs.Hash;
					                break;
				}
				System.Text.StringBuilder hash = new System.Text.StringBuilder(checkSum.Length * 2);
				foreach (Byte b in checkSum)
				{
					hash.AppendFormat("{0:x2}", b);
				}
				// Each byte is written as two lowercase digits, and the whole string is then
				// uppercased.
				return hash.ToString().ToUpper();
			}
			catch(Exception exc)
			{
				// Any exception, including one from a null text, is logged and turns into a null
				// result.
				GFResources.WriteMessage(exc.Message,"GFBatchHash.HashText()","ERROR",true);
				return null;
			}
		}
		
		/// <summary>
		/// Reads only attributes; child nodes of the element are ignored. Exceptions are swallowed,
		/// and the partly filled object is returned.
		/// </summary>
		public IBatchAction CreateObject(XmlNode select, IBatch parent)
		{
			GFBatchHash output = new GFBatchHash();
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
							case "paramName":
								output.paramName = attribute.Value;
								break;
							case "method":
								output.method = attribute.Value;
								break;
							case "hashedText":
								output.hashedText = attribute.Value;
								break;
							default:
								break;
						}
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
				attributes=string.Format("executeIfColumn=\"{0}\"",executeIfColumn);
				attributes+=string.Format("{0}executeIfOperation=\"{1}\"",(attributes!="" ? " ":""),GFResources.__GetExecuteEnumToString(executeIfOperation));
				attributes+=string.Format("{0}executeIfValue=\"{1}\"",(attributes!="" ? " ":""),executeIfValue);
			}
			if(!string.IsNullOrEmpty(paramName))
			{
				attributes+=string.Format("{0}paramName=\"{1}\"",(attributes!="" ? " ":""),paramName);
			}
			if(!string.IsNullOrEmpty(method))
			{
				attributes+=string.Format("{0}method=\"{1}\"",(attributes!="" ? " ":""),method);
			}
			if(!string.IsNullOrEmpty(hashedText))
			{
				// Only hashedText is passed through EscapeXmlAttribute; the other values are
				// written as stored.
				attributes+=string.Format("{0}hashedText=\"{1}\"",(attributes!="" ? " ":""),GFResources.EscapeXmlAttribute(hashedText));
			}
			return string.IsNullOrEmpty(attributes)?"":" "+attributes;
		}
		
		public string GetXML()
		{
			return string.Format("<{0}{1} />",TAG, __GetAttributes());
		}
		
		public override string ToString()
		{
			return string.Format("method:'{0}', hashedText:'{1}', paramName:'{2}'",this.method, this.hashedText, this.paramName);
		}
	}
}
