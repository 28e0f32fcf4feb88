/*
 * Returns the rows of a named select as arrays of strings, plus the lowercased column names. The
 * select name comes from "sql". When "publicKey" is sent, that name is decrypted first and may
 * turn out to be SQL text rather than a resource name. process runs the select on the principal's
 * database, or on the default one when there is no principal. It emits at most "rows" rows,
 * defaulting to 100, and answers state 0 when nothing comes back.
 */
using System;
using System.Security.Cryptography;
using System.Web;
using System.Data;
using DataInterfaces.Authentication;
using AlsaTro.Components;
using DataInterfaces;
using DataInterfaces.Resource;
using elnotec.common_classes.setting;
using AlsaTro.Resouces;
using DataInterfaces.Data;
using DataInterfaces.Implementations;

public class par_get_sql_list : IRequestDecoder
{
    private IFrameworkPrincipal _user = null;
    private XmlRequestResolver _xr = null;

    private string[] _action = { "get_sql_list" };
    public string[] action { get { return this._action; } }

	#region Constructor
	
	public par_get_sql_list()
	{
    }

    #endregion

    #region IRequestDecoder Members

    #region Properties for Interface IRequestDecoder
    public IFrameworkPrincipal user { get { return this._user; } set { this._user = value; } }
    public XmlRequestResolver xr { get { return this._xr; } set { this._xr = value; } }
    #endregion
    #region Methods for Interface IRequestDecoder
    public bool directToStream()
    {
        return false;
    }
    public IRequestDecoder CreateObject(IFrameworkPrincipal user, XmlRequestResolver xr)
    {
        return new par_get_sql_list(user, xr);
    }
    #endregion

    public par_get_sql_list(IFrameworkPrincipal user, XmlRequestResolver xr) : this() 
    {
        this._xr = xr;
        this._user = user;
    }

    /// <summary>
    /// With a public key, sqlName is hex ciphertext decrypted using the key bytes and the private
    /// key. The decrypted name is looked up in the resources; when no resource exists, it is used
    /// as SQL text for a new GFSimple. Without a key, the name is looked up directly, and a missing
    /// or non-ISimple item yields null.
    /// </summary>
    private ISimple GetSql(string sqlName, string publicKey)
    {
        if (!string.IsNullOrEmpty(publicKey))
        {
            string privateSqlName = Auxiliary.DecryptStringFromBytes(Auxiliary.hexToByte(sqlName), Auxiliary.hexToByte(publicKey), Auxiliary.hexToByte(Auxiliary.RijndaelPrivateKey()));

            object resource_item = GFResources.GetItem(privateSqlName);
            if (resource_item != null)
            {
                return resource_item as ISimple;
            }
            else
            {
                return new GFSimple(privateSqlName);
            }
        }
        else
        {
            return GFResources.GetItem(sqlName) as ISimple;
        }
    }
    public string process(System.Web.HttpContext context)
    {
        // The principal comes from context.User, not from the user field. It stays null when the
        // user is not a framework principal, and the default database is then used.
        IFrameworkPrincipal principal = null;
        if (context.User is IFrameworkPrincipal)
                principal = context.User as IFrameworkPrincipal;

        IDatabaseParameters parameters = Auxiliary.get_system_variables(principal, xr, context.Request.UserHostAddress);

        // The select and row limit are resolved before the try, so decryption or parsing
        // exceptions here are not turned into an error object.
        ISimple sql = this.GetSql(xr["sql"].AsString, xr["publicKey"].IsNull? null: xr["publicKey"].AsString);
        int ROWS = xr["rows"].IsNull ? 100 : xr["rows"].AsInteger;
        try
        {
            if (sql == null)
                return Auxiliary.JSON_error_string(String.Format("Nebyla nalezena definice selectu: '{0}'.", xr["sql"].AsString));

            IDataObject data = null;
            using (DataInterfaces.Data.IDatabase database = (principal == null ? SettingPathBuilder.default_database(null, null) : principal.Database))
            {
                data = sql.GetData(database, parameters);
            }

            if (data.error != null)
                return Auxiliary.JSON_error_string(data.error.Message);
                
            if (data.data != null && data.data.Length != 0)
            {
                int row = 0;
                string json = "({state:1,data:[";
                string names = "";
                // row is incremented before the body runs, so the body reads index row - 1. With 3
                // rows and ROWS 100 the body runs for row 1 to 3; with ROWS 2 it stops after row
                // 2. A ROWS value of 0 or less gives data:[] and names:[].
                while (row++ < data.data.Length && row <= ROWS)
                {
                    string el = "";
                    for (int col = 0; col < data.names.Length; col++)
                    {
                        // Column names are collected only while the first row is being built.
                        if (row <= 1) names += string.Format("{0}'{1}'", names != "" ? "," : "", data.names[col].ToLower());
                        IDataConvertor value = data.GetValue(row - 1, col);
                        // Nulls become empty strings, and every other value is emitted as a string
                        // escaped by JSSafetyStringLB.
                        el += string.Format("{0}'{1}'", (col > 0 ? "," : ""), value.isNull ? "" : ObjConvertor.JSSafetyStringLB(value.asString));
                    }
                    json += string.Format("{0}[{1}]", row > 1 ? "," : "", el);
                }
                json += "],";
                json += string.Format("names:[{0}]", names);
                json += "})";
                return json;
            }
        }
        catch (Exception ex)
        {
            return Auxiliary.JSON_error_string(ex.Message);
        }
        // Reached when the select returned no data array or no rows.
        return "({state:0,message:'there is no row to return'})";
    }

    #endregion

}
