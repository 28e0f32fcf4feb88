/*
 * Packs a user name, password, role, fixed-user flag and database parameters into one Base64
 * string and reads them back. ticket_string writes the fields with BinaryWriter in a fixed order,
 * then a count, then each parameter's Serialize() string. FromTicket must read them in exactly
 * that order. Both swallow errors: ticket_string then returns null, and FromTicket returns
 * whatever fields it read before the failure.
 */
using System;
using System.Collections.Generic;
using DataInterfaces.Data;
using DataInterfaces.Implementations;
using System.IO;

public class AuthenticateTicketString
{
    /// <summary>
    /// Starts empty. The list constructor replaces it with the caller's list, so later changes on
    /// either side are shared, while the array constructor copies the elements in.
    /// </summary>
    private List<IDatabaseParameter> _parameters = new List<IDatabaseParameter>();

    public List<IDatabaseParameter> parameters
    {
        get { return _parameters; }
        set { _parameters = value; }
    }
    private bool _use_fixed_user = false;
    public bool use_fixed_user
    {
        get { return _use_fixed_user; }
        set { _use_fixed_user = value; }
    }

    public AuthenticateTicketString(string user_name,string user_password,IDatabaseParameter[] parameters)
    {
        this.user_name = user_name;
        this.user_password = user_password;
        this.parameters.AddRange(parameters);
    }

    public AuthenticateTicketString(string user_name,string user_password,List<IDatabaseParameter> parameters)
    {
        this.user_name = user_name;
        this.user_password = user_password;
        this.parameters = parameters;
    }

    private string _user_password = "";
	private string _user_name = "";
    /// <summary>
    /// Sets the role for instances created in code; FromTicket overwrites it.
    /// </summary>
    private string _role = "V";

    private AuthenticateTicketString() { }

    public string role
    {
        get { return _role; }
        set { _role = value; }
    }

    public string ticket_string()
    {
        try
        {
            byte[] _buffer = null;

            using (MemoryStream _ms = new MemoryStream())
            using (BinaryWriter _bw = new BinaryWriter(_ms))
            {
                // BinaryWriter prefixes each string with its length, which is how ReadString finds
                // the boundaries; null fields are written as "".
                _bw.Write(this.user_name ?? "");
                _bw.Write(this.user_password ?? "");
                _bw.Write(this.role ?? "");
                _bw.Write(this.use_fixed_user);

                // Writes the count before the parameters, and FromTicket reads exactly that many
                // strings.
                _bw.Write(this.parameters.Count);


                for (int i = 0; i < this.parameters.Count; i++)
                {
                    try
                    {
                        _bw.Write(this.parameters[i].Serialize());
                    }
                    catch (Exception)
                    {
                    }
                }
                _buffer = _ms.ToArray();
            }
            // Base64 turns the binary layout into plain text.
            return Convert.ToBase64String(_buffer);
        }
        catch 
        {
        }
        return null;
    }

    public static AuthenticateTicketString FromTicket(string b64Ticket)
    {
        AuthenticateTicketString _user = new AuthenticateTicketString();

        try
        {
            byte[] _buffer = Convert.FromBase64String(b64Ticket);
            using (MemoryStream _ms = new MemoryStream(_buffer))
            using (BinaryReader _br = new BinaryReader(_ms))
            {
                _user.user_name = _br.ReadString();
                _user.user_password = _br.ReadString();
                _user.role = _br.ReadString();
                _user.use_fixed_user = _br.ReadBoolean();

                int cnt = _br.ReadInt32();

                // Creates one empty DatabaseParameter whose only job is to provide the Deserialize
                // call for each entry.
                IDatabaseParameter _dbp = new DatabaseParameter();
                for (int i = 0; i < cnt; i++)
                {
                    _user.parameters.Add(_dbp.Deserialize(_br.ReadString()));
                }

                // Restores an empty role, which is what a null role was written as, to null.
                if (string.IsNullOrEmpty(_user.role)) _user.role = null;
            }
        }
        catch 
        {
        }
        return _user;
    }
    public string user_password
    {
        get { return _user_password; }
        set { _user_password = value; }
    }
    public string user_name
    {
        get { return _user_name; }
        set { _user_name = value; }
    }
}
