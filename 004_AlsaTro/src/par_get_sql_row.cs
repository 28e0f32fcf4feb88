/*
 * Returns the first row of a named select as a flat object keyed by the lowercased column names.
 * process finds the resource named by "sql" and runs it on the user's database, or on the default
 * one when no user is set. Each column of row 0 is formatted as a string. A missing definition or
 * a load error produces an error object, and an empty result gives state 0.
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

public class par_get_sql_row : IRequestDecoder
{
    private IFrameworkPrincipal _user = null;
    private XmlRequestResolver _xr = null;

    private string[] _action = { "get_sql_row" };
    public string[] action { get { return this._action; } }

	#region Constructor
	
	public par_get_sql_row()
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
        return new par_get_sql_row(user, xr);
    }
    #endregion

    public par_get_sql_row(IFrameworkPrincipal user, XmlRequestResolver xr) : this() 
    {
        this._xr = xr;
        this._user = user;
    }

    public string process(System.Web.HttpContext context)
    {
        IDatabaseParameters parameters = Auxiliary.get_system_variables(user, xr, context.Request.UserHostAddress);
        // Only resource names are accepted here. A missing item, or one that is not ISimple, leads
        // to the error object below.
        ISimple sql = GFResources.GetItem(xr["sql"].AsString) as ISimple;
        try
        {
            if (sql == null)
                return Auxiliary.JSON_error_string(String.Format("Nebyla nalezena definice selectu: '{0}'.", xr["sql"].AsString));

            IDataObject data = null;
            using (DataInterfaces.Data.IDatabase database = (user == null ? SettingPathBuilder.default_database(null, null) : user.Database))
            {
                data = sql.GetData(database, parameters);
            }

            if (data.error != null)
                return Auxiliary.JSON_error_string(data.error.Message);
                
            if (data.data != null && data.data.Length != 0)
            {
                string json = "({state:1";
                // Columns ID and NAME holding 5 and x give ({state:1,id:'5',name:'x'}). Any rows
                // after the first are ignored.
                for (int col = 0; col < data.names.Length; col++)
                {
                    // The raw cell is wrapped in ObjConvertor for the null test and string
                    // conversion, and nulls become ''.
                    ObjConvertor value = new ObjConvertor(data.data[0][col]);
                    json += string.Format(",{0}:'{1}'", data.names[col].ToLower(), (value.isNull ? "" : ObjConvertor.JSSafetyStringLB(value.asString)));
                }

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
