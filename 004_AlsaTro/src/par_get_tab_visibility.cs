using System.Security.Cryptography;
using System.Web;
using DataInterfaces.Authentication;
using AlsaTro.Components;
using DataInterfaces;
using DataInterfaces.Resource;
using elnotec.common_classes.setting;
using DataInterfaces.Folders;

public partial class par_get_tab_visibility : IRequestDecoder
{
    #region IRequestDecoder Members

    public bool directToStream()
    {
        return false;
    }


    #region IRequestDecoder Members

    public IRequestDecoder CreateObject(IFrameworkPrincipal user, XmlRequestResolver xr)
    {
        return new par_get_tab_visibility(xr, user);        
    }
    
	private string[] _action = {"get_tab_visibility"};

    private XmlRequestResolver _xr = null;
    private IFrameworkPrincipal _user = null;

	public par_get_tab_visibility()
	{
    }

	public par_get_tab_visibility(XmlRequestResolver xr, IFrameworkPrincipal user)
	{
        this.user = user;
        this.xr = xr;
	}

    public string[] action
    {
        get { return this._action; }
    }

    #endregion

    #region IRequestDecoder Members

    public XmlRequestResolver xr
    {
        get { return this._xr; }
        set { this._xr = value; }
    }

    #endregion

    #region IRequestDecoder Members

    public IFrameworkPrincipal user
    {
        get { return this._user; }
        set { this._user = value; }
    }

    #endregion

    #endregion
}
