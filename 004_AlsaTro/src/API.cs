/*
 * Handles several kinds of UI request and builds SQL and markup for them, driven by configured
 * windows, actions and data sources. par_save_daw checks the posted values of a tordalor_av_window
 * and runs any optional checks. It then runs the batches of the action named by "run" and returns
 * a JavaScript object literal that carries a state and a script. par_send_email resolves an action
 * whose executable is a tordalor_a_send_email, reads rows from the configured selects, sends one
 * email per row and runs the action's batches. ws_dynamic_buttons_settigs keeps button definitions
 * loaded from an XML file, reloads them when the file's write time changes, and builds button HTML
 * filtered by a visibility string; resource_folder_select_routines assembles SQL text from
 * IStructured parts, and TabVisibility splits a dash-separated visibility string into its parts.
 */
using System;
using System.Web;
using System.Collections.Generic;
using System.Security.Principal;
using System.Xml;
using System.IO;
using System.Web.Security;
using System.Web.SessionState;

using RegExp.parser;
using AlsaTro.Resouces;
using AlsaTro.Resouces.email;
using DataInterfaces.Authentication;
using DataInterfaces.Data;
using DataInterfaces.Enums;

using System.Web.Script.Serialization;
using AlsaTro.Components;
using system_window = AlsaTro.Components.Auxiliary;


using System.Net.Mail;


using DataInterfaces.Resource;
using elnotec;
using DataInterfaces.Folders;
using DataInterfaces;

using DataInterfaces.Implementations;

/// <summary>
/// Decoder for the "save_dynamic_action_window" action. CreateObject returns a new instance that
/// holds the given resolver and principal. process reads request values through xr, but it takes
/// the acting user from context.User rather than from the user property.
/// </summary>
public class par_save_daw : IRequestDecoder
{
	private IFrameworkPrincipal _user;
	private XmlRequestResolver _xr;

	public bool directToStream()
	{
		return false;
	}

	private string[] _action = new string[] { "save_dynamic_action_window" };

	public par_save_daw()
	{
	}
	public par_save_daw(XmlRequestResolver xr, IFrameworkPrincipal user)
		: this()
	{
		this.xr = xr;
		this.user = user;
	}

	public IRequestDecoder CreateObject(IFrameworkPrincipal user, XmlRequestResolver xr)
	{
		return new par_save_daw(xr, user);
	}

	public string[] action
	{
		get { return _action; }
	}

	/// <summary>
	/// Returns a JavaScript object literal, not strict JSON, because keys are unquoted and values
	/// may be functions. The steps run in this order: authorize, resolve the window, merge
	/// parameters, prepare the window, check the editable components, run check_before_ok, resolve
	/// the action, then run the batches and build after_done. Each step returns early on failure
	/// with an error or state-0 string.
	/// </summary>
	public string process(HttpContext context)
	{
		try
		{
			// Nothing is read from the request until the principal is known to be an
			// IFrameworkPrincipal, because tmp_user supplies the database and the system
			// variables.
			if (! (context.User is IFrameworkPrincipal))
				return system_window.JSON_connect_error_string();

			IFrameworkPrincipal tmp_user = context.User as IFrameworkPrincipal;
			string lang = system_window.get_language(context, false);
		

			Auxiliary.write_debug_message("*** save_dynamic_action_window ***");
			// The window name comes from the request's "window" value. Only windows of type
			// tordalor_av_window can be saved by this handler, so other window types are turned away
			// before anything is parsed or run.
			IActionWindow save_window_setting = tordalor_av_windows.get_instance(SettingPathBuilder.WindowsPath)[this.xr["window"].AsString];
			if (!(save_window_setting is tordalor_av_window)) //musí načíst okno !
			{
				Auxiliary.write_debug_message("vybrané okno není určeno pro tento způsob zpracování!");
				return system_window.JSON_error_string("vybrané okno není určeno pro tento způsob zpracování!");
			}

			tordalor_av_window save_window_setting1 =  save_window_setting as tordalor_av_window;

			if (save_window_setting1 == null)
				return system_window.JSON_error_string( string.Format( system_window.get_lang_title(lang, "sys_unable_to_find_window", "Nelze najít okno '{0}'!"),this.xr["window"].AsString));

			
			//načtení hodnot pro save_window z xml a prečtení daných hodnot reálnými hodnotami

			IDatabaseParameters save_window_parameters = tordalor_av_xml_parser.get_value_table(save_window_setting1.default_values, this.xr.xml);
			// A system variable is added only when the posted values have no parameter of that
			// name, so a posted value wins over a system variable with the same name.
			foreach (IDatabaseParameter pr in Auxiliary.get_system_variables(tmp_user, this.xr, context.Request.UserHostAddress).list)
				if (!save_window_parameters.ContainsKey(pr.name)) save_window_parameters.AddParameter(pr); //doplnění systémových proměnných a do save_window_parameters
			tordalor_av_window_prepared wp;
			// The database object is disposed at the end of this statement. Each later step asks
			// tmp_user.Database again inside its own using block.
			using (IDatabase db = tmp_user.Database)
				wp = system_window.prepare_window(context, save_window_setting1, save_window_parameters, db, this.xr);

			// Used only when after_done generates its script.
			bool is_ie = context.Request.Browser.Browser.ToUpper() == "IE";


			//kontrola save_window.editable_components
			foreach (tordalor_av_render_control act in wp.editable_components)
			{
				// chk holds CheckValue's message for the current component, and empty means valid.
				// The first component that fails returns at once with state 0, elm set to its name
				// and the message formatted with that name as {0}, so the components after it are
				// not checked.
				string chk = "";
				// A combo is checked twice, using its lower-cased name. For example, a combo named
				// "Country" first checks "country_id" against the combo's value_type, then checks
				// "country" as text. Both checks use the combo's value_interval.
				if (act is tordalor_av_combo)
				{
					tordalor_av_combo cb = act as tordalor_av_combo;
					IDatabaseParameter par = save_window_parameters.GetParameter(((cb.name ?? "").ToLower()) + "_id");
					par.valueInterval = cb.value_interval;
					chk = par.CheckValue(cb.value_type, null, lang);
					if (!string.IsNullOrEmpty(chk))
					{
						return string.Format("({{state:0,elm:'{0}',message:{{message1:'{1}'}}}})",
						 cb.name, string.Format(chk, cb.name));
					}

					//ověření textové části comba
					par = save_window_parameters.GetParameter(((cb.name ?? "").ToLower()));
					par.valueInterval = cb.value_interval;
					chk = par.CheckValue(DataValueType.text, null, lang);
					if (string.IsNullOrEmpty(chk)) continue;
					return string.Format("({{state:0,elm:'{0}',message:{{message1:'{1}'}}}})",
					 cb.name, string.Format(chk, cb.name));
				}
				else if (act is tordalor_av_listbox)
				{

					// A listbox checks only its "<name>_id" parameter against value_type. It sets
					// no value_interval and passes no max length.
					tordalor_av_listbox lb = act as tordalor_av_listbox;
					chk = save_window_parameters.GetParameter(((lb.name ?? "").ToLower()) + "_id").CheckValue(act.value_type, null, lang);
					if (string.IsNullOrEmpty(chk))
						continue;
					return string.Format("({{state:0,elm:'{0}',message:{{message1:'{1}'}}}})",
					act.name, string.Format(chk, lb.name));

				}
				else if (act is tordalor_av_radio)
				{
					// A radio is looked up by its group, not its own name, because the buttons of
					// one group share one posted value. If that parameter is missing, chk stays
					// empty and the radio passes.
					tordalor_av_radio rd = act as tordalor_av_radio;
					IDatabaseParameter par = save_window_parameters.GetParameter((rd.group ?? "").ToLower());
					if (par !=  null)
						chk = par.CheckValue(rd.value_type, null, lang);
					if (!string.IsNullOrEmpty(chk))
						return string.Format("({{state:0,elm:'{0}',message:{{message1:'{1}'}}}})",
						 rd.name, string.Format(chk, rd.name));
				}
				else
				{
					// Any other component is checked under its lower-cased name with its
					// max_length, and one with no matching parameter is skipped. This branch wraps
					// the failure with JSON_ok_string and state "0" instead of formatting the
					// literal inline.
					IDatabaseParameter par = save_window_parameters.GetParameter((act.name ?? "").ToLower());

					if (par != null)
					{
						par.valueInterval = act.value_interval;
						chk = par.CheckValue(act.value_type, act.max_length, lang);
						if (!string.IsNullOrEmpty(chk))
						{
							return system_window.JSON_ok_string("0",
							string.Format("elm:'{0}',message:{{message1:'{1}'}}",
							act.name, string.Format(chk, act.name))
					   );
						}
					}
				}
			}


			//volitelná kontrola okna před zpracování akcí
			using (IDatabase db = tmp_user.Database)
				foreach ( tordalor_a_check wcs in save_window_setting1.check_before_ok) 
				{
					// Each check returns JavaScript text built from the parameters and the posted
					// "visible_tabs" value. The first non-empty result stops the request and
					// becomes the body of the message function.
					string res = wcs.tordalor_av_javascript(db, save_window_parameters, xr["visible_tabs"].AsString);
					if (!string.IsNullOrEmpty(res))
					{
						return system_window.JSON_ok_string("0",
						 string.Format("message:function(){{{0}}}", res)
						);
					}
				}

			
			// The action is chosen by the request's "run" value, separately from the window.
			tordalor_a_action action_for_run = tordalor_a_actions.get_instance()[xr["run"].AsString];
			if (action_for_run == null) return system_window.JSON_error_string("Nenalezena spouštěcí(BATCH) dávka!");
			tordalor_a_batch[] bs = action_for_run.batches;

			// The action's own variables are added to the same parameter set with
			// CollectParameter's second argument false. That set, posted and system values
			// included, is what every batch receives.
			foreach (tordalor_av_action_value av in action_for_run.variables) 
				save_window_parameters.CollectParameter(new DatabaseParameter(av.column_name, av.type, av.getRawValue), false);
			 

			try
			{
				// All batches share one database object. ProcessBatch reports failure by returning
				// an Exception rather than throwing. The first failure rolls back any open
				// transaction and skips the remaining batches, and a commit happens only after
				// every batch succeeds.
				using (IDatabase db = tmp_user.Database)
				{

					foreach (tordalor_a_batch act in bs)
					{
						Auxiliary.write_debug_message("spouštěcí dávka :" + act.name);
						Exception ex = act.ProcessBatch(db,  save_window_parameters);
						if (ex != null)
						{
							if (db.InTransaction) db.Rollback();							
							return system_window.JSON_error_string(ex.Message);
						}
					}
					if (db.InTransaction)  db.Commit();

					Auxiliary.write_debug_message("\r\n*** running do_after_action ***\r\n");
					// With no after_done the result is "({state:1,execute_script:function(){}})".
					// Otherwise after_done's code is spliced into the function body while db is
					// still open.
					string script = "({state:1,execute_script:function(){";
					if (action_for_run.after_done != null)
						script = script + action_for_run.after_done.get_code(db, is_ie, save_window_parameters);
					script = script + "}})";

					Auxiliary.write_debug_message("\r\n*** save_dynamic_action_window finished ***\r\n");
					return script;
				};


			}
			catch (Exception e)
			{
				// Catches exceptions from the batch stage, while the outer catch covers everything
				// before it. Both return the exception message as an error string.
				return system_window.JSON_error_string(e.Message);
			}






		}
		catch (Exception e)
		{
			return system_window.JSON_error_string(e.Message);
		}


	}

	/// <summary>
	/// Builds message1 from the lang_settings entry and adds message2 and message3 only when they
	/// are non-empty, each passed through JSSafetyString. For example, an entry with message1 "A"
	/// and message2 "B" gives "message1:'A',message2:'B'". An unknown id gives a fallback text that
	/// contains the id.
	/// </summary>
	private string message_object(string lang, string lang_id)
	{
		lang_item msg = lang_settings.get_title(lang, lang_id);
		if (msg != null)
		{
			string result = string.Format("message1:'{0}'", ObjConvertor.JSSafetyString(msg.message1));
			if (!string.IsNullOrEmpty(msg.message2))
				result =
					result + string.Format(",message2:'{0}'", ObjConvertor.JSSafetyString(msg.message2));
			if (!string.IsNullOrEmpty(msg.message3))
				result =
					result + string.Format(",message3:'{0}'", ObjConvertor.JSSafetyString(msg.message3));

			return result;
		}

		return "message1:'The language message id: " + lang_id + " is missing!'";


	}

	public IFrameworkPrincipal user
	{
		get
		{
			return this._user;
		}
		set
		{
			this._user = value;
		}
	}

	public XmlRequestResolver xr
	{
		get
		{
			return this._xr;
		}
		set
		{
			this._xr = value;
		}
	}
}



/// <summary>
/// Decoder for the "send_email" action. user and xr have no setters and are filled only by the
/// constructors, so an instance built with the parameterless constructor has both null.
/// </summary>
public class par_send_email : IRequestDecoder
{
	private IFrameworkPrincipal _user;
	private XmlRequestResolver _xr;
	public IFrameworkPrincipal user
	{
		get
		{
			return _user;
		}
	}

	public XmlRequestResolver xr
	{
		get
		{
			return _xr;
		}

	}

	public IRequestDecoder CreateObject(IFrameworkPrincipal user, XmlRequestResolver xr)
	{
		return new par_send_email(xr, user);
	}

	public bool directToStream()
	{
		return false;
	}

	private string[] _action = new string[] { "send_email" };

	public par_send_email()
	{
	}

	public par_send_email(XmlRequestResolver xr, IFrameworkPrincipal user) : this(user)
	{
		this._xr = xr;
	}

	public par_send_email(IFrameworkPrincipal user)
		: this()
	{
		this._user = user;
	}

	/// <summary>
	/// Sends the emails of an action using parameters supplied by the caller rather than read from
	/// the request. It needs an instance built with a user, because it opens this.user.Database. It
	/// returns null on success or the caught exception, so callers must test the result instead of
	/// catching.
	/// </summary>
	public Exception send_email(tordalor_a_send_email email_action, IDatabaseParameters pars)
	{
		try
		{
			if (string.IsNullOrEmpty(email_action.select_for_email))
				throw new Exception("Nelze odeslat email - nenalezený zdrojový select!");
			ISimple source;
			source = GFResources.GetItem(email_action.select_for_email) as ISimple;

			if (source == null)
				throw new Exception(String.Format("Nelze odeslat email - chyba v názvu zdrojového selectu({0})!", email_action.select_for_email));

			using (IDatabase db = this.user.Database)
			{
				IDataObject sfe;
				sfe = source.GetData(db, pars);
				if (sfe.error != null) throw sfe.error;
				// Only the body, subject and recipient columns are required. The sender and
				// reply_to columns are read later without this check.
				if ((!sfe.ContainsColumn(email_action.column_for_body))
					|| (!sfe.ContainsColumn(email_action.column_for_subject))
					|| (!sfe.ContainsColumn(email_action.column_for_recipient)))
					throw new Exception("nebyly vyplněny povinné parametry pro odeslání emailu!");

				// Attachments are collected once, and the same array goes to every email, so every
				// recipient gets all attachment rows. An attachment select name that does not
				// resolve adds nothing, and rows for which getAttachmentBytes returns null are
				// left out.
				List<Attachment> atts = new List<Attachment>();
				if (!string.IsNullOrEmpty(email_action.select_for_attachment))
				{
					ISimple source_for_attachment = GFResources.GetItem(email_action.select_for_attachment) as ISimple;
					if (source_for_attachment != null)
					{
						IDataObject sfa = source_for_attachment.GetData(db, pars);
						if (sfa.error != null) throw sfa.error;
						for (int row = 0; row < sfa.data.Length; row++)
						{
							MemoryStream ms = getAttachmentBytes(sfa, email_action, row, pars);
							string file_name = sfa.GetValue(row, email_action.column_for_file_name).asString;
							if (ms != null)
								atts.Add(new Attachment(ms, file_name));
						}
					}
				}

				// One email is sent per row of the email select. Parameter placeholders are
				// replaced in the body and subject but not in the recipient.
				for (int row = 0; row < sfe.data.Length; row++)
				{
					string send_body = sfe.GetValue(row, email_action.column_for_body).asString;
					string send_recipient = sfe.GetValue(row, email_action.column_for_recipient).asString;
					string send_subject = sfe.GetValue(row, email_action.column_for_subject).asString;
					send_body = Auxiliary.replace_params_in_string(send_body, pars);
					send_subject = Auxiliary.replace_params_in_string(send_subject, pars);

					ThreadingSendEmail sem = new ThreadingSendEmail(pars, send_recipient, send_subject, send_body, atts.ToArray());

					//doplnění nepovinných parametrů
					if (!string.IsNullOrEmpty(email_action.column_for_reply_to))
						sem.reply_to = sfe.GetValue(row, email_action.column_for_reply_to).asString;
					sem.sender = sfe.GetValue(row, email_action.column_for_sender).asString;

					sem.Send(email_action.asynchronous);
				}



			};

			return null;


		}
		catch (Exception e)
		{
			Auxiliary.write_debug_message(string.Format("\r\nERROR:\r\n{0}", e.Message));
			return e;
		}
		finally { Auxiliary.write_debug_message("***   konec send email   ***"); }

	}

	/// <summary>
	/// When column_for_file_bytes is set, the attachment comes straight from that column's bytes.
	/// Otherwise the file name and path columns are resolved relative to the repository and the
	/// whole file is read. A missing file or any exception gives null, and exceptions are logged.
	/// </summary>
	private MemoryStream getAttachmentBytes(IDataObject sfa, tordalor_a_send_email email, int row, IDatabaseParameters pars)
	{

		try
		{
			if (!string.IsNullOrEmpty(email.column_for_file_bytes))
				return new MemoryStream(
					sfa.GetValue(row, email.column_for_file_bytes).asBytes
				);

			string file_name = sfa.GetValue(row, email.repository_file_name).asString;
			string path = sfa.GetValue(row, email.repository_path).asString;

			FileInfo fi = new FileInfo(GFResources.process_path_name(pars, EDirectoryLocation.relativeToRepository ,
							file_name,
							path
							));
			
			if (fi.Exists)
				using (FileStream fs = fi.OpenRead())
				{
					// The buffer is sized to the file length and filled by a single Read call.
					byte[] buffer = new byte[fs.Length];
					fs.Read(buffer, 0, buffer.Length);
					return new MemoryStream(buffer);
				}

		}
		catch (Exception ex)
		{
			GFResources.WriteMessage(ex.Message, "GFBatchEmail.getAttachmentBytes", "ERROR", true);

		}


		return null;
	}
	

	public string[] action
	{
		get { return _action; }
	}

	/// <summary>
	/// Parameters are built in three layers, each collected with the arguments (false, true).
	/// System variables come first, then the request's param list with quotes removed, then the
	/// value table parsed from the request XML.
	/// </summary>
	public String process(HttpContext ctx)
	{
		// "ra" names the action to run. Its executable must be an tordalor_a_send_email.
		string run = xr["ra"].AsString;
		Auxiliary.write_debug_message("***   send email   ***");
		IDatabase dbx = null;
		try
		{
			tordalor_a_action sa = tordalor_a_actions.get_instance()[run];
			if (sa == null)
				throw new Exception("Nenalezená akce pro zpracování sestavy");
			if (!(sa.executable is tordalor_a_send_email))
				throw new Exception("Neplatná akce pro uložení sestavy");

			tordalor_a_send_email email_action = sa.executable as tordalor_a_send_email;



			//načtení parametrů pro akci

			IDatabaseParameters pars = Auxiliary.get_system_variables(this.user, this.xr, ctx.Request.UserHostAddress);
			foreach (tordalor_av_action_value av in Auxiliary.get_param_list(this.xr.xml))
				pars.CollectParameter(new DatabaseParameter(av.column_name, av.asStringWithoutQuots), false, true);

			//načtení parametrů zadaných v akci
			foreach (IDatabaseParameter dp in tordalor_av_xml_parser.get_value_table(new tordalor_av_action_value[0], this.xr.xml).list)
			{
				pars.CollectParameter(dp, false, true);

			}
			







			//části kódu pro přípravu výsledku akce
			if (string.IsNullOrEmpty(email_action.select_for_email))
				throw new Exception("Nelze odeslat email - nenalezený zdrojový select!");

			ISimple source = GFResources.GetItem(email_action.select_for_email) as ISimple;

			if (source == null)
				throw new Exception(String.Format("Nelze odeslat email - chyba v názvu zdrojového selectu({0})!", email_action.select_for_email));

			// dbx is declared outside the try, and this using disposes it when the block ends.
			using (dbx = this.user.Database)
			{
				IDataObject sfe = source.GetData(dbx, pars);
				if (sfe.error != null) throw sfe.error;
				if ((!sfe.ContainsColumn(email_action.column_for_body))
					|| (!sfe.ContainsColumn(email_action.column_for_subject))
					|| (!sfe.ContainsColumn(email_action.column_for_recipient)))
					throw new Exception("nebyly vyplněny povinné parametry pro odeslání emailu!");

				List<Attachment> atts = new List<Attachment>();
				if (!string.IsNullOrEmpty(email_action.select_for_attachment))
				{
					ISimple source_for_attachment = GFResources.GetItem(email_action.select_for_attachment) as ISimple;
					if (source_for_attachment != null)
					{
						IDataObject sfa = source_for_attachment.GetData(dbx, pars);
						if (sfa.error != null) throw sfa.error;
						for (int row = 0; row < sfa.data.Length; row++)
						{
							// Rows whose column_for_file_bytes value is null are skipped before
							// getAttachmentBytes is called. send_email has no such check.
							if (sfa.GetValue(row, email_action.column_for_file_bytes).isNull)
								continue;
							MemoryStream ms = getAttachmentBytes(sfa, email_action, row, pars);
							string file_name = sfa.GetValue(row, email_action.column_for_file_name).asString;
							if (ms != null)
								atts.Add(new Attachment(ms, file_name));
						}
					}
				}

				for (int row = 0; row < sfe.data.Length; row++)
				{
					
					string send_body = sfe.GetValue(row, email_action.column_for_body).asString;
					string send_recipient = sfe.GetValue(row, email_action.column_for_recipient).asString;
					string send_subject = sfe.GetValue(row, email_action.column_for_subject).asString;
					send_body = Auxiliary.replace_params_in_string(send_body, pars);
					send_subject = Auxiliary.replace_params_in_string(send_subject, pars);

					ThreadingSendEmail sem = new ThreadingSendEmail(pars, send_recipient, send_subject, send_body, atts.ToArray());
					// Unlike send_email, this path sets no reply_to.
					sem.sender = sfe.GetValue(row, email_action.column_for_sender).asString;
					sem.Send(email_action.asynchronous);



					//uložení odeslaného mailu
					this.setPars(email_action.column_for_subject, send_subject, pars);
					// The subject, recipient, body and sender actually sent are collected into
					// pars under their source column names, with the second argument true. The
					// batches that follow therefore see this row's values.
					this.setPars(email_action.column_for_recipient, send_recipient, pars);
					this.setPars(email_action.column_for_body, send_body, pars);
					this.setPars(email_action.column_for_sender, sem.sender , pars);


					//prozpracování asociovaných batch_actions
					foreach (tordalor_a_batch batch in sa.batches)
					{
						// The batches run once per email row, after that row's email has been
						// sent. Each successful batch commits an open transaction at once, so work
						// from earlier rows or batches stays committed if a later batch fails. A
						// failure rolls back, then throws to the catch below.
						Exception e_while_proccess = batch.ProcessBatch(dbx,  pars);
						if (e_while_proccess != null)
						{
							if (dbx != null && dbx.InTransaction) dbx.Rollback();							
							throw e_while_proccess;
						}
						if (dbx != null && dbx.InTransaction)  dbx.Commit();
					}



				}

				// The script is built once, after all rows, from pars as the last row left them.
				string script = "({state:1,execute_script:function(){";
				if (sa.after_done != null)
					script = script + sa.after_done.get_code(dbx, ctx.Request.Browser.Browser.ToUpper() == "IE", pars);
				script = script + "}})";

				return script;

			};


		}
		catch (Exception e)
		{
			Auxiliary.write_debug_message(string.Format("ERROR:\r\n{0}", e.Message));
			// Errors become a state-2 literal whose message is escaped with JSSafetyStringLB. The
			// finally block logs the end marker on both the success path and the error path.
			return string.Format("({{state:2,error:'{0}'}})", ObjConvertor.JSSafetyStringLB(e.Message));
		}
		finally { Auxiliary.write_debug_message("***   konec send email   ***"); }
	}
	private void setPars(string column, string value, IDatabaseParameters pars)
	{
		pars.CollectParameter(new DatabaseParameter(column, value), true);
	}

}


/// <summary>
/// Holds one shared instance whose private constructor stops other copies. The static instance and
/// locker fields are initialized before get_instance first uses them.
/// </summary>
public class ws_dynamic_buttons_settigs
{
    private elnotec.common_classes.setting.ws_folder_button[] _buttons;
	

	private string _file_name = "";
	

	/// <summary>
	/// Compared with the file's last write time to decide whether to reload. The MinValue start
	/// forces a load on the first call for an existing file.
	/// </summary>
	private DateTime last_file_write = DateTime.MinValue;

	private ws_dynamic_buttons_settigs()
	{
	}

    /// <summary>
    /// Nastaví aktuální záznamy o definicích (dynamických) dlaždic , vše je načteno do objektu
    /// </summary>
    /// <param name="file_name">Soubor s definicemi dlaždic</param>
    /// <returns>instance definice dlaždic</returns>
	public static ws_dynamic_buttons_settigs get_instance(string file_name)
	{
		// A missing file returns the instance unchanged, holding whatever buttons were loaded
		// last.
		if (!File.Exists(file_name))
		{
			Auxiliary.write_debug_message("ws_dynamic_buttons_settings->get_instance->ERROR\r\nSoubor " + file_name + " nenalezen!");
			return instance;
		}


		// The unlocked comparison lets unchanged calls skip the lock. The same comparison is
		// repeated inside the lock so that only one thread parses the file after a change.
		if (File.GetLastWriteTime(file_name) == instance.last_file_write)
			return instance;

		lock (locker)
		{
			//kontrola zda nebyl objekt nahrán někým jiným ?
			if (File.GetLastWriteTime(file_name) == instance.last_file_write)
				return instance;
			Auxiliary.write_debug_message("ws_dynamic_buttons_settings->get_instance->finished");
			instance._file_name = file_name;
			try
			{
				XmlDocument xds = new XmlDocument();
				xds.Load(instance._file_name);
				// Only element children of the dynamicButtons root whose lower-cased name is
				// "dynamicbutton" become buttons. Other elements and non-element nodes are
				// ignored.
				XmlElement root0 = xds["dynamicButtons"];
				List<elnotec.common_classes.setting.ws_folder_button> buttons = new List<elnotec.common_classes.setting.ws_folder_button>();

				for (XmlNode n = root0.FirstChild; n != null; n = n.NextSibling)
				{
					if (n.NodeType != XmlNodeType.Element) continue;
					string node_name = n.Name.ToLower();
					if (node_name == "dynamicbutton")
						buttons.Add(new elnotec.common_classes.setting.ws_folder_button(n));
				}

				// _buttons is replaced only after the whole file parses. On an exception the
				// previous array stays, but last_file_write is still updated, so the same file is
				// not parsed again until it changes.
				instance._buttons = buttons.ToArray();

				Auxiliary.write_debug_message("ws_dynamic_buttons_settings->get_instance->finished");
			}
			catch (Exception e)
			{
				Auxiliary.write_debug_message("ws_dynamic_buttons_settings->get_instance->ERROR\r\n" + e.Message);
			}
			instance.last_file_write = File.GetLastWriteTime(file_name);



		};

		return instance;

	}



    /// <summary>
    /// Zjišťuje zda je možné vyrobit dlaždici podle splnění/nesplnění parametru v parametrech (variable_name==variable_value)
    /// </summary>
    /// <param name="variable_name">název proměnné v parametrech</param>
    /// <param name="variable_value">očekávaná hodnota parametru</param>
    /// <param name="pars">parametry ze kterých se vyčítá hodnota</param>
    /// <returns>true/false </returns>
	private bool can_create_button(string variable_name, string variable_value, IDatabaseParameters pars)
	{
		// Returns false when pars is null or lacks the variable. "is not null" or "not null"
		// require a non-null value, while "is null", "null" or an empty value require null. Any
		// other text is a ';' or ',' separated list matched case-insensitively: for example, "A;b"
		// matches the value "B".
		if (pars != null && pars.ContainsKey(variable_name))
		{
			IDatabaseParameter par = pars.GetParameter(variable_name);
			switch ((variable_value ?? "").ToLower())
			{
				case "is not null":
				case "not null":
					return !par.isNull;
				case ("is null"):
				case ("null"):
				case (""):
					return par.isNull;
				default:
					return (
							Array.Exists<string>(
							variable_value.Split(new char[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries),
							(x) => { return x.Equals(par.StringValue(false), StringComparison.CurrentCultureIgnoreCase); })
						);
			}
		}


		return false;
	}



	/// <summary>
	/// Role-folder buttons come first and the dynamic buttons from the XML are appended after them.
	/// A button with system_index shows only if visibility has '1' at that index, so with
	/// visibility "101" indexes 0 and 2 show while index 1 and index 5 do not. A button with
	/// variable_name depends on can_create_button, and any other button always shows.
	/// </summary>
	public string get_buttons_html(elnotec.common_classes.setting.ws_user_role user_role, string folder_id, string visibility, string lang, IDatabaseParameters pars)
	{
		string html = "";

		IRoleFolder role_folder = user_role.get_folder_by_id(folder_id);
		if (role_folder != null)
		{
			if (role_folder.buttons != null && role_folder.buttons.Length > 0)
			{
				foreach (IButton one in role_folder.buttons)
				{
					if (one.system_index != null)
					{
                        //na pevné pozici
						if (one.system_index.Value < visibility.Length)
						{
							if (visibility[one.system_index.Value] == '1')
							{
								html = html + ObjConvertor.JSSafetyString(one.get_html(lang));
							}
						};
					}
					else if ( !string.IsNullOrEmpty(one.variable_name))
					{
						if (can_create_button(one.variable_name, one.variable_value, pars))
						{
							html = html + ObjConvertor.JSSafetyString(one.get_html(lang));
						}
					}
					else
					{
						html = html + ObjConvertor.JSSafetyString(one.get_html(lang));
					}
				}
			}
		}


		html = html + this.get_buttons_html(visibility, lang);

		return html;
	}

    /// <summary>
    /// Metoda na základě definic dynamických dlaždic, sestavuje html kód dlaždic
    /// </summary>
    /// <param name="visibility">pole dlaždic s viditelností true/false/null</param>
    /// <param name="lang">jazyk</param>
    /// <returns>html kód vykresující dlaždice</returns>
	public string get_buttons_html(string visibility, string lang)
	{
		string button = "";
		char[] visibility_chars = visibility.ToCharArray();
		for (int x = 0; x < this._buttons.Length; x++)
		{		
			// Shows the button when it has no system_index, or when its index lies inside
			// visibility and the character there is '1'. For example, with "01", index 0 is
			// hidden, index 1 shown and index 5 hidden.
			if (!(this._buttons[x].system_index != null && (this._buttons[x].system_index == null || this._buttons[x].system_index.Value >= visibility_chars.Length || visibility_chars[this._buttons[x].system_index.Value] != '1')))
			{
				button = button + ObjConvertor.JSSafetyString(this._buttons[x].get_html(lang));
			}
		}
		return button;
	}

	private static ws_dynamic_buttons_settigs instance = new ws_dynamic_buttons_settigs();
	private static object locker = new object();

}

public static class resource_folder_select_routines
{
    /// <summary>
    /// vrací IStructured zdroj z proměnné select_for_folder_content v GFResoures
    /// </summary>
    /// <param name="resource_select"></param>
    /// <returns></returns>
	public static DataInterfaces.Resource.IStructured get_structure_select(string resource_select)
	{
		return GFResources.GetItem(resource_select) as DataInterfaces.Resource.IStructured;

	}

    /// <summary>
    /// Metoda pro získání vytvořeného sql z IStructured zdroje a zpět vrací definici sloupců(c_name, c_caption, c_type, c_format, c_align) ze Struktury zdroje
    /// </summary>
    /// <param name="resource_select">objekt IStructured - zdroj</param>
    /// <param name="filter">filtr resource selectu pro obsah složky</param>
    /// <param name="columns">vrací načtené definice sloupců IStructured</param>
    /// <returns></returns>
	public static resource_select_result sql(DataInterfaces.Resource.IStructured resource_select,
												string filter, out IStructuredDataColumn[] columns)
	{

		// columns is set before anything else so the out parameter is assigned even when
		// resource_select is null. In that case both fields of the result are null.
		columns = new GFDataColumn[0];
		if (resource_select != null)
		{
			DataInterfaces.Resource.IStructured rs = resource_select;
			columns = rs.columns ?? columns;
			// Without a filter the select, from, where and order parts are joined with CRLF. With
			// a filter, an empty where becomes "where (f)" and a where such as "where a=1" becomes
			// "where a=1 and (f)".
			if (string.IsNullOrEmpty(filter))
				return new resource_select_result(
				string.Format("{0}\r\n{1}\r\n{2}\r\n{3}",
				rs.select, rs.from,
				rs.where, rs.order
				), rs

				);
			else
				return new resource_select_result(
					string.Format("{0}\r\n{1}\r\n{2} ({3})\r\n{4}",
					rs.select, rs.from,
					string.IsNullOrEmpty(rs.where) ? "where " : rs.where + " and ", filter, rs.order
					), rs);

		}
		else
			return new resource_select_result(null, null);
	}

	/// <summary>
	/// sorted_by must be a zero-based integer column index and is turned into a one-based SQL
	/// position. Only "asc" or "desc" is kept as the direction, case-insensitively. For example,
	/// "2" with "DESC" gives "3 desc", "0" with "up" gives "1 ", and "x" gives "".
	/// </summary>
	private static string GetOrderBy(string sorted_by, string sorted_direction)
	{

		if (string.IsNullOrEmpty(sorted_by)) return "";
		int num = 0;
		if (Int32.TryParse(sorted_by, out num))
		{
			string direction = (sorted_direction ?? "").Trim().ToLower();
			if (direction != "asc" && direction != "desc")
				direction = "";
			return string.Format("{0} {1}", num + 1, direction);
		}
		return "";
	}

	public static resource_select_result get_sorted_sql(DataInterfaces.Resource.IStructured resource_select,
												string filter, string sorted_by, string sorted_direction, out IStructuredDataColumn[] columns)
	{

		columns = new GFDataColumn[0];
		if (resource_select != null)
		{
			DataInterfaces.Resource.IStructured rs = resource_select;
			columns = rs.columns ?? columns;

			string s = string.Format("{0}\r\n{1}\r\n{2}",
			rs.select, rs.from,
			rs.where);
			// The parsed SQL is used only to learn whether a where clause already exists, which
			// decides between "where " and " and " before the parenthesized filter. rs.order is
			// left out, so ordering comes only from sorted_by.
			SQLParser sql = new SQLParser(s);

			if (!string.IsNullOrEmpty(filter))
			{
				string andWhere = string.IsNullOrEmpty(sql.where) ? "where " : " and ";
				s = s + string.Format("{1}({0})", filter, andWhere);
			}

			string order_by = GetOrderBy(sorted_by, sorted_direction);
			if (!string.IsNullOrEmpty(order_by))
				s = s + string.Format("\r\norder by {0}", order_by);
			return new resource_select_result(s, rs);
		}
		else
			return new resource_select_result(null, null);
	}
}
/// <summary>
/// Pairs the generated SQL text with the structured resource it came from. Both are null when no
/// resource was given.
/// </summary>
public class resource_select_result
{
	private DataInterfaces.Resource.IStructured _resource;
	public DataInterfaces.Resource.IStructured resource
	{
		get { return _resource; }
		set { _resource = value; }
	}
	private string _sql;
	public string sql
	{
		get { return _sql; }
		set { _sql = value; }
	}
	public resource_select_result(string sql, DataInterfaces.Resource.IStructured resource)
	{
		this.resource = resource;
		this.sql = sql;
	}
}
public class TabVisibility
{
	private string _lang;
	public string lang
	{
		get { return _lang; }
		set { _lang = value; }
	}
	private string _folder_id;
	public string folder_id
	{
		get { return _folder_id; }
		set { _folder_id = value; }
	}

	public TabVisibility(string input, string folder_id, string lang)
	{
		process_data(input);
		this.lang = lang;
		this.folder_id = folder_id;
	}
	/// <summary>
	/// Splits on '-'. "0-1101-00100-X" gives tab "0", buttons "1101", menu "00100" and header "X",
	/// and parts after the fourth are ignored. A leading dash leaves tab_array empty. When the
	/// button part is missing, a long string of '1's is used so every indexed button shows.
	/// </summary>
	private void process_data(string input)
	{
		string[] tmp = (input ?? "").Split(new char[] { '-' });
		//-0-110110000000000010110000000000011100-00100-X-X-X  nebo 0-110110000000000010110000000000011100-00100-X-X-X
		state = 1;
		this.tab_array = tmp.Length > 0 ? tmp[0] : "";
		this.button_array = tmp.Length > 1 ? tmp[1] : "111111111111111111111111111111111111111111111111111111111111111111111111111";
		this.menu_array = tmp.Length > 2 ? tmp[2] : null;
		this.header = tmp.Length > 3 ? tmp[3] : null;
	}
	private string _tab_array;
	public string tab_array
	{
		get { return _tab_array; }
		set { _tab_array = value; }
	}
	private string _button_array;
	public string button_array
	{
		get { return _button_array; }
		set { _button_array = value; }
	}
	private string _menu_array;
	public string menu_array
	{
		get { return _menu_array; }
		set { _menu_array = value; }
	}
	private string _header;
	public string header
	{
		get { return _header; }
		set { _header = value; }
	}


	private Exception _error;


	public Exception error
	{
		get { return _error; }
		set { _error = value; }
	}
	private int _state;
	public int state
	{
		get { return _state; }
		set { _state = value; }
	}


	public string process_button_string(
		 elnotec.common_classes.setting.ws_user_role wsur
		, IDatabaseParameters pars
		)
	{
		// button_array serves as the visibility string for the shared button definitions loaded
		// from SettingPathBuilder.ButtonsPath.
		return ws_dynamic_buttons_settigs.get_instance(SettingPathBuilder.ButtonsPath).get_buttons_html(wsur, this.folder_id, this.button_array, this.lang, pars);
	}

	public string process_tab_string(
		 elnotec.common_classes.setting.ws_user_role wsur)
	{
		return wsur.get_allowed_tab_list(tab_array, lang, folder_id);
	}

	public string process_header_string(
		IDatabase db
		, IDatabaseParameters parameters
		)
	{
		// Prefixes the header JSON with ", \"detailHeader\":" so it can be appended inside an
		// enclosing object. get_header_inner_json returns the same JSON without the prefix.
		string pr = av_detail_header.process_detail(
		  this.header
		  , db, parameters);
		if (!string.IsNullOrEmpty(pr))
			return string.Format(", \"detailHeader\":{0}", pr);
		return "";
	}

	public string get_header_inner_json(
		IDatabase db
		, IDatabaseParameters parameters
		)
	{
		string pr = av_detail_header.process_detail(
		  this.header
		  , db, parameters);
		if (!string.IsNullOrEmpty(pr))
			return pr;
		return "";
	}


	private TabVisibility() { }

	/// <summary>
	/// Reads the visibility string from the first column of the first row of the configured select.
	/// The result is null when the select cannot be resolved or returns an error. With no rows it
	/// has state 0 and null parts, and otherwise the parsed parts with state 1.
	/// </summary>
	public static TabVisibility get_allow_tab_review_data(
		 IDatabase db
		, IDatabaseParameters parameters
		, string folder_id, string lang
		)
	{
		TabVisibility result = new TabVisibility();
		result.lang = lang;
		result.folder_id = folder_id;

		ISimple visibility = GFResources.GetItem(elnotec.common_classes.setting.ws_setting_roles.select_for_visible_tab) as ISimple;
		if (visibility == null)
		{
			Auxiliary.write_debug_message("TabVisibility", "get_allow_review_data", "Nenalezen select pro výběr viditelnosti záložek!");
			return null;
		}

		IDataObject tab_visibility = visibility.GetData(db, parameters);
		if (tab_visibility.error != null)
		{
			Auxiliary.write_debug_message(tab_visibility.error, "get_tab_visibility", tab_visibility.command, tab_visibility.parameters);
			result.state = 2;
			result.error = tab_visibility.error;

			return null;
		}
		else if (!tab_visibility.hasRows)
		{
			Auxiliary.write_debug_message("TabVisibility", "get_allow_tab_review_data", "nenalezena žádná data!");
			result.state = 0;
			return result;
		}
		Auxiliary.write_debug_message("TabVisibility", "get_allow_tab_review_data", tab_visibility.GetValue(0, 0).asString, tab_visibility.parameters);

		result.process_data(tab_visibility.GetValue(0, 0).asString);
		return result;

	}
}
