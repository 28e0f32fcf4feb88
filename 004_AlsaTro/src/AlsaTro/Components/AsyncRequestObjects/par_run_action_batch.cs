/*
 * Runs a named configured action as an asynchronous request and returns a JSON string. process
 * builds one parameter set from system variables and the request's parameter list, then looks up
 * the action named by the request's "run" value. It adds the action's own variables and runs the
 * action's batches in order against one database connection. If every batch succeeds, it returns a
 * JavaScript execute_script function that holds the action's after code. CreateObject is called on
 * a parameterless prototype, which lists "run_action_batch" in action, to get an instance bound to
 * the current user and request.
 */
using System;
using System.Data.SqlClient;




using System.Security.Principal;

using System.Security.Cryptography;
using DataInterfaces.Data;
using DataInterfaces.Authentication;

using AlsaTro.Authentication;
using System.Web;

namespace AlsaTro.Components.AsyncRequestObjects {
   // dokáže zpracovat co dokáže batch action kterou vrací 
   public class par_run_action_batch : IRequestDecoder {
      /// <summary>
      /// The only request name this decoder handles.
      /// </summary>
      private string[] _action = new string[] {
         "run_action_batch"
      };

      public par_run_action_batch() {

      }
      public par_run_action_batch(IFrameworkPrincipal user, XmlRequestResolver xr) {
         this.user = user;
         this.xr = xr;
      }

      public string[] action {
         get { return _action; }
      }

      public IFrameworkPrincipal user { get; set; }
      public XmlRequestResolver xr { get; set; }

      /// <summary>
      /// Returns a new bound instance each time, so one prototype can serve many requests without
      /// keeping per-request state.
      /// </summary>
      public IRequestDecoder CreateObject(IFrameworkPrincipal user, XmlRequestResolver xr) {
         return new par_run_action_batch(user, xr);
      }
      public bool directToStream() {
         return false;
      }
      public string process(HttpContext context) {
         IDatabaseParameters sql_params = Auxiliary.get_system_variables(context.User as VyjadreniPrincipal, xr, context.Request.UserHostAddress);
         // Request values go in first, so they take precedence over the action's defaults added
         // below.
         foreach (tordalor_av_action_value av in Auxiliary.get_param_list(xr.xml)) {
            sql_params.CollectParameter(av.column_name, av.type, av.getRawValue, true, true);
         }

         // akce ktera se spousti
         tordalor_a_action action = tordalor_a_actions.get_instance()[xr["run"].AsString];
         if (action == null) return Auxiliary.JSON_error_string("Nenalezena požadovaná akce!");

         // spouštěcí objekty
         tordalor_a_batch[] batchs = action.batches;
         if (batchs == null) return Auxiliary.JSON_error_string("Nenalezena spouštěcí(BATCH) dávka!");

         // nastavení globálních variables
         foreach (tordalor_av_action_value av in action.variables) {
            // An action variable is added only when no request or system value already uses that
            // name.
            if (!sql_params.ContainsKey(av.column_name)) sql_params.AddParameter(av.column_name, av.type, av.getRawValue);
         }
         // provedeni
         try {
            // With no user, the default database is used; in both cases the using block disposes
            // the connection when process returns.
            using (IDatabase db = user != null ? user.Database : SettingPathBuilder.default_database(null, null)) {
               foreach (tordalor_a_batch b in batchs) {
                  // Each batch is committed before the next one starts, so when a later batch
                  // fails only its own open transaction is rolled back and earlier commits stay.
                  Exception ex = b.ProcessBatch(db, sql_params);
                  if (ex != null) {
                     Auxiliary.write_debug_message(String.Format("{0} -> {1} ", b.name, ex.Message));
                     if (db.InTransaction) db.Rollback();
                     return Auxiliary.JSON_error_string(ex.Message);
                  }
                  if (db.InTransaction) {
                     IDataSimpleReturn ret = db.Commit();
                     if (ret.error != null) return Auxiliary.JSON_error_string(ret.error.Message);
                  }
               }
               // ukonceni akce == zpracovani tlacitka after
               Auxiliary.write_debug_message("\r\n*** running do_after_action ***\r\n");
               String retvalue = String.Empty;
               retvalue += "execute_script:function(){";
               // The after code is told whether the browser name, in upper case, equals "IE"; with
               // no after_done the function body stays empty.
               if (action.after_done != null) retvalue += action.after_done.get_code(db, context.Request.Browser.Browser.ToUpper() == "IE", sql_params);
               retvalue += "}";
               Auxiliary.write_debug_message("\r\n*** run_action_batch finished ***\r\n");
               return Auxiliary.JSON_ok_string(retvalue);
            }
         } catch (Exception ex) {
            return Auxiliary.JSON_error_string(ex.Message);
         }

      }
   }

}
