/*
 * Static helpers for the web layer: UTF-8 text hashing, pass-throughs to SupportLibrary for hex
 * and Rijndael work, rewriting an SQL ORDER BY clause, localized titles, MIME types by file
 * extension, placeholder substitution in templates, column-name lookup tables and the server base
 * URL. The class keeps no fields, so the methods can be called in any order.
 * replace_params_in_string relies on getRawParamValue to turn each parameter into text.
 * RijndaelKey logs failures through GFResources.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using AlsaTro.Resouces;
using DataInterfaces.Enums;
using DataInterfaces.Implementations;
using System.Collections;
using System.Web;
using System.IO;
using System.Text.RegularExpressions;
using System.Web.SessionState;
using AlsaTro.Authentication;

namespace Vyjadrovani.WebControl
{
    /// <summary>
    /// Internal, so only code in this assembly can reach these helpers.
    /// </summary>
    internal static class Auxiliary
    {       

		/// <summary>
		/// Encodes input as UTF-8, so a non-ASCII character such as "č" contributes two bytes, then
		/// hashes the whole buffer in one TransformFinalBlock call and reads Hash. Digest length
		/// depends on the method: for "abc", md5 gives 16 bytes, sha1 and ripmd160 give 20, sha256
		/// gives 32 and sha512 gives 64. A null input throws from GetBytes.
		/// </summary>
		public static byte[] createHash(string input,HashMethod method)
        {
            byte[] buffer = UTF8Encoding.UTF8.GetBytes(input);
            switch(method)
            {
                case (HashMethod.md5):
    			
                    MD5CryptoServiceProvider MD5Hasher = new MD5CryptoServiceProvider();
    			    MD5Hasher.TransformFinalBlock(buffer, 0, buffer.Length);
    			    return MD5Hasher.Hash;

                case (HashMethod.sha1):
    			
                    SHA1CryptoServiceProvider SHA1Hasher = new SHA1CryptoServiceProvider();
    			    SHA1Hasher.TransformFinalBlock(buffer, 0, buffer.Length);
    			    return SHA1Hasher.Hash;

                case (HashMethod.sha256):

                    SHA256 sha256Hasher = new SHA256Managed();
    			    sha256Hasher.TransformFinalBlock(buffer, 0, buffer.Length);
    			    return sha256Hasher.Hash;

                case (HashMethod.sha512):

                    SHA512 sha512Hasher = new SHA512Managed();
    			    sha512Hasher.TransformFinalBlock(buffer, 0, buffer.Length);
    			    return sha512Hasher.Hash;

                case (HashMethod.ripmd160):
					
				    RIPEMD160 ripemd160hash = new RIPEMD160Managed();
                    ripemd160hash.TransformFinalBlock(buffer, 0, buffer.Length);
                    return ripemd160hash.Hash;

            }
            // A HashMethod value not handled above ends up here and returns the plain UTF-8 bytes
            // unhashed, so "abc" yields 61 62 63.
            return buffer;
		}

        /// <summary>
        /// Konverze ciselneho retezce do hexa ciselneho retezce
        /// </summary>
        /// <param name="input">Vstupni pole</param>
        /// <returns>Hexa retezec</returns>
        public static string byteToHex(byte[] input)
        {
            // Like hexToByte, RijndaelPrivateKey and the encrypt and decrypt overloads below, this
            // only forwards to SupportLibrary and adds no checks of its own.
            return SupportLibrary.byteToHex(input);
        }

        public static byte[] hexToByte(string input)
        {
            return SupportLibrary.hexToByte(input);
        }

        /// <summary>
        /// vygeneruje pole s privatnim klicem pro algoritmus Rijndael pro nasledne sifrovani
        /// </summary>
        /// <returns></returns>
        public static string RijndaelPrivateKey()
        {
            return SupportLibrary.RijndaelPrivateKey();
        }

        /// <summary>
        /// na zaklade privetniho kliče vrati Rijndael KEY
        /// </summary>
        /// <param name="privateKey">privetniho klič nebo sul</param>
        /// <returns>klic Rijndael pokud funguje, pokud se neco pokazi znamena to chybu a vraci se null a vypise se do logu</returns>
        public static string RijndaelKey(string privateKey)
        {
            Exception exception = null;
            // SupportLibrary reports failure through the out parameter instead of throwing. The
            // message is logged with source "RijndaelKey" and level "ERROR", and whatever
            // SupportLibrary returned is still passed back, so callers must check the result
            // themselves.
            string temp = SupportLibrary.RijndaelKey(privateKey,out exception);
            if (exception!=null) GFResources.WriteMessage("RijndaelKey", "ERROR", exception.Message,true); //loguje chybu
            return temp;
        }

        /// <summary>
        /// Metoda zasifruje string pole v privatnim klicem a Rijndael klicem
        /// </summary>
        /// <param name="plainText">text k zasifrovani</param>
        /// <returns>zasifrovany retezec</returns>
        public static byte[] EncryptStringToBytes(string plainText,string public_key, string private_key)
        {
            // Overload taking the keys as strings; the overload below takes Key and IV as byte
            // arrays.
            return SupportLibrary.EncryptStringToBytes(plainText,public_key,private_key);
        }

        /// <summary>
        /// Metoda zasifruje string pole v privatnim klicem a Rijndael klicem
        /// </summary>
        /// <param name="plainText">text k zasifrovani</param>
        /// <returns>zasifrovany retezec</returns>
        public static byte[] EncryptStringToBytes(string plainText,byte[] Key,byte[] IV)
        {
            return SupportLibrary.EncryptStringToBytes(plainText,Key,IV);
        }

        /// <summary>
        /// Mmetoda desifruje pole byte
        /// </summary>
        /// <param name="cipherText">zasifrovany retezec</param>
        /// <returns>desifrovany text</returns>
        public static string DecryptStringFromBytes(byte[] cipherText, byte[] Key, byte[] IV)
        {
            return SupportLibrary.DecryptStringFromBytes(cipherText,Key,IV);
        }

		/// <summary>
		/// Pomocna metoda pro cteni ze streamu.
		/// </summary>
        private static byte[] ReadFully(Stream input, int blockSize) 
        {
            return SupportLibrary.ReadFully(input,blockSize);
		}

        /// <summary>
        /// odebere z nazvu udaj o poradi, kvuli dodani ordru
        /// </summary>
        /// <param name="sort"></param>
        /// <returns></returns>
        public static string getSort(string sort, string sql)
        {
            //povoleny jsou jen nazvy sloupcu s pripadnym smerem razeni
            if (!string.IsNullOrEmpty(sort) && !Regex.IsMatch(sort, @"^\s*[\w\.\[\]]+(\s+(asc|desc))?(\s*,\s*[\w\.\[\]]+(\s+(asc|desc))?)*\s*$", RegexOptions.IgnoreCase))
            {
                // A non-empty sort that is not a plain comma-separated list of column names, each
                // optionally followed by asc or desc, is rejected and the SQL comes back
                // untouched. Column names may use only word characters, dots and brackets. "name
                // desc, [t].id" passes; "id)" or "name; x" does not. Because $ is also excluded,
                // sort cannot carry substitution tokens into the Regex.Replace below.
                return sql;
            }
            // A null or empty sort skips this block, leaving sql as given.
            if (!string.IsNullOrEmpty(sort))
            {
                //regularni vyraz ktery najde order by, a nasleduji hodnotu a pripadne slovo desc asc
                string regex = @"(order)\s+(by)\s+([\w\.\[\]]+)?(\s+(asc|desc))?(((\,){1}\s*(\[)?(\w|\.)+(\])?){1,1}(\s+(asc|desc))?)*";
                //najde se order by
                if (Regex.IsMatch(sql, regex, RegexOptions.IgnoreCase))
                {
                    // Every match of the pattern, including its column list and directions, is
                    // replaced by "order by " plus sort. Example: "select * from t order by a
                    // desc, b" with sort "c asc" becomes "select * from t order by c asc".
                    sql = Regex.Replace(sql, regex, "order by " + sort, RegexOptions.IgnoreCase);
                }
                else
                {
                    // Without an existing clause, one is appended after a space: "select * from t"
                    // with sort "id" gives "select * from t order by id".
                    sql = sql + " order by " + sort;
                } 
            }
            return sql;
        }

        /// <summary>
        /// Returns the title stored for id in lang. If there is no entry, it falls back to defText,
        /// and if that is null too, to id itself. For example, a missing "btn_ok" with no default
        /// shows "btn_ok".
        /// </summary>
        public static string langTitle(string lang, string id, string defText)
        {
            lang_item title = lang_settings.get_title(lang, id);
            return title != null ? title.title : (defText != null ? defText : id);
        }

		/// <summary>
		/// Removes every dot and lower-cases the rest before matching, so ".JPG" and "jpg" both
		/// give "image/jpeg". Any extension not listed, including an empty one, gives
		/// "application/octet-stream". A null extension throws on Replace.
		/// </summary>
		public static string get_content_type(string extension)
        {
            switch (extension.Replace(".","").ToLower())
            {
				case "bin" :
					return "application/octet-stream";
				case "class" :
					return "application/octet-stream";
				case "stl" :
					return "application/SLA";
				case "step" :
					return "application/STEP";
				case "stp" :
					return "application/STEP";
				case "dwg" :
					return "application/acad";
				case "ez" :
					return "application/andrew-inset";
				case "ccad" :
					return "application/clariscad";
				case "drw" :
					return "application/drafting";
				case "tsp" :
					return "application/dsptype";
				case "dxf" :
					return "application/dxf";
				case "unv" :
					return "application/i-deas";
				case "jar" :
					return "application/java-archive";
				case "hqx" :
					return "application/mac-binhex40";
				case "cpt" :
					return "application/mac-compactpro";
				case "pot" :
					return "application/vnd.ms-powerpoint";
				case "pps" :
					return "application/vnd.ms-powerpoint";
				case "ppt" :
					return "application/vnd.ms-powerpoint";
				case "ppz" :
					return "application/vnd.ms-powerpoint";
				case "doc" :
					return "application/msword";
				case "dms" :
					return "application/octet-stream";
				case "exe" :
					return "application/octet-stream";
				case "lha" :
					return "application/octet-stream";
				case "lzh" :
					return "application/octet-stream";
				case "oda" :
					return "application/oda";
				case "ogg" :
					return "application/ogg";
				case "ogm" :
					return "application/ogg";
				case "pdf" :
					return "application/pdf";
				case "pgp" :
					return "application/pgp";
				case "ai" :
					return "application/postscript";
				case "eps" :
					return "application/postscript";
				case "ps" :
					return "application/postscript";
				case "prt" :
					return "application/pro_eng";
				case "set" :
					return "application/set";
				case "smi" :
					return "application/smil";
				case "smil" :
					return "application/smil";
				case "sol" :
					return "application/solids";
				case "vda" :
					return "application/vda";
				case "mif" :
					return "application/vnd.mif";
				case "xlc" :
					return "application/vnd.ms-excel";
				case "xll" :
					return "application/vnd.ms-excel";
				case "xlm" :
					return "application/vnd.ms-excel";
				case "xls" :
					return "application/vnd.ms-excel";
				case "xlw" :
					return "application/vnd.ms-excel";
				case "cod" :
					return "application/vnd.rim.cod";
				case "arj" :
					return "application/x-arj-compressed";
				case "bcpio" :
					return "application/x-bcpio";
				case "vcd" :
					return "application/x-cdlink";
				case "pgn" :
					return "application/x-chess-pgn";
				case "cpio" :
					return "application/x-cpio";
				case "csh" :
					return "application/x-csh";
				case "deb" :
					return "application/x-debian-package";
				case "dcr" :
					return "application/x-director";
				case "dir" :
					return "application/x-director";
				case "dxr" :
					return "application/x-director";
				case "dvi" :
					return "application/x-dvi";
				case "pre" :
					return "application/x-freelance";
				case "spl" :
					return "application/x-futuresplash";
				case "gtar" :
					return "application/x-gtar";
				case "gz" :
					return "application/x-gzip";
				case "hdf" :
					return "application/x-hdf";
				case "ipx" :
					return "application/x-ipix";
				case "ips" :
					return "application/x-ipscript";
				case "js" :
					return "application/x-javascript";
				case "skd" :
					return "application/x-koan";
				case "skm" :
					return "application/x-koan";
				case "skp" :
					return "application/x-koan";
				case "skt" :
					return "application/x-koan";
				case "latex" :
					return "application/x-latex";
				case "lsp" :
					return "application/x-lisp";
				case "scm" :
					return "application/x-lotusscreencam";
				case "bat" :
					return "application/x-msdos-program";
				case "com" :
					return "application/x-msdos-program";
				case "cdf" :
					return "application/x-netcdf";
				case "nc" :
					return "application/x-netcdf";
				case "pl" :
					return "application/x-perl";
				case "pm" :
					return "application/x-perl";
				case "rar" :
					return "application/x-rar-compressed";
				case "sh" :
					return "application/x-sh";
				case "shar" :
					return "application/x-shar";
				case "swf" :
					return "application/x-shockwave-flash";
				case "sit" :
					return "application/x-stuffit";
				case "sv4cpio" :
					return "application/x-sv4cpio";
				case "sv4crc" :
					return "application/x-sv4crc";
				case "tar.gz" :
					return "application/x-tar-gz";
				case "tgz" :
					return "application/x-tar-gz";
				case "tar" :
					return "application/x-tar";
				case "tcl" :
					return "application/x-tcl";
				case "tex" :
					return "application/x-tex";
				case "texi" :
					return "application/x-texinfo";
				case "texinfo" :
					return "application/x-texinfo";
				case "man" :
					return "application/x-troff-man";
				case "me" :
					return "application/x-troff-me";
				case "ms" :
					return "application/x-troff-ms";
				case "roff" :
					return "application/x-troff";
				case "t" :
					return "application/x-troff";
				case "tr" :
					return "application/x-troff";
				case "ustar" :
					return "application/x-ustar";
				case "src" :
					return "application/x-wais-source";
				case "zip" :
					return "application/zip";
				case "tsi" :
					return "audio/TSP-audio";
				case "au" :
					return "audio/basic";
				case "snd" :
					return "audio/basic";
				case "kar" :
					return "audio/midi";
				case "mid" :
					return "audio/midi";
				case "midi" :
					return "audio/midi";
				case "mp3" :
					return "audio/mpeg";
				case "mpga" :
					return "audio/mpeg";
				case "aif" :
					return "audio/x-aiff";
				case "aifc" :
					return "audio/x-aiff";
				case "aiff" :
					return "audio/x-aiff";
				case "m3u" :
					return "audio/x-mpegurl";
				case "wax" :
					return "audio/x-ms-wax";
				case "wma" :
					return "audio/x-ms-wma";
				case "rpm" :
					return "audio/x-pn-realaudio-plugin";
				case "ram" :
					return "audio/x-pn-realaudio";
				case "rm" :
					return "audio/x-pn-realaudio";
				case "ra" :
					return "audio/x-realaudio";
				case "wav" :
					return "audio/x-wav";
				case "pdb" :
					return "chemical/x-pdb";
				case "xyz" :
					return "chemical/x-pdb";
				case "ras" :
					return "image/cmu-raster";
				case "gif" :
					return "image/gif";
				case "ief" :
					return "image/ief";
				case "jpe" :
					return "image/jpeg";
				case "jpeg" :
					return "image/jpeg";
				case "jpg" :
					return "image/jpeg";
				case "png" :
					return "image/png";
				case "tif tiff" :
					return "image/tiff";
				case "tif" :
					return "image/tiff";
				case "tiff" :
					return "image/tiff";
				case "pnm" :
					return "image/x-portable-anymap";
				case "pbm" :
					return "image/x-portable-bitmap";
				case "pgm" :
					return "image/x-portable-graymap";
				case "ppm" :
					return "image/x-portable-pixmap";
				case "rgb" :
					return "image/x-rgb";
				case "xbm" :
					return "image/x-xbitmap";
				case "xpm" :
					return "image/x-xpixmap";
				case "xwd" :
					return "image/x-xwindowdump";
				case "iges" :
					return "model/iges";
				case "igs" :
					return "model/iges";
				case "mesh" :
					return "model/mesh";
				case "msh" :
					return "model/mesh";
				case "silo" :
					return "model/mesh";
				case "wrl" :
					return "model/vrml";
				case "css" :
					return "text/css";
				case "htm" :
					return "text/html";
				case "html htm" :
					return "text/html";
				case "html" :
					return "text/html";
				case "asc txt" :
					return "text/plain";
				case "asc" :
					return "text/plain";
				case "c" :
					return "text/plain";
				case "cc" :
					return "text/plain";
				case "f90" :
					return "text/plain";
				case "f" :
					return "text/plain";
				case "h" :
					return "text/plain";
				case "hh" :
					return "text/plain";
				case "m" :
					return "text/plain";
				case "txt" :
					return "text/plain";
				case "rtx" :
					return "text/richtext";
				case "rtf" :
					return "text/rtf";
				case "sgm" :
					return "text/sgml";
				case "sgml" :
					return "text/sgml";
				case "tsv" :
					return "text/tab-separated-values";
				case "jad" :
					return "text/vnd.sun.j2me.app-descriptor";
				case "etx" :
					return "text/x-setext";
				case "xml" :
					return "text/xml";
				case "dl" :
					return "video/dl";
				case "fli" :
					return "video/fli";
				case "flv" :
					return "video/flv";
				case "gl" :
					return "video/gl";
				case "mp2" :
					return "video/mpeg";
				case "mp4" :
					return "video/mp4";
				case "mpe" :
					return "video/mpeg";
				case "mpeg" :
					return "video/mpeg";
				case "mpg" :
					return "video/mpeg";
				case "mov" :
					return "video/quicktime";
				case "qt" :
					return "video/quicktime";
				case "viv" :
					return "video/vnd.vivo";
				case "vivo" :
					return "video/vnd.vivo";
				case "asf" :
					return "video/x-ms-asf";
				case "asx" :
					return "video/x-ms-asx";
				case "wmv" :
					return "video/x-ms-wmv";
				case "wmx" :
					return "video/x-ms-wmx";
				case "wvx" :
					return "video/x-ms-wvx";
				case "avi" :
					return "video/x-msvideo";
				case "movie" :
					return "video/x-sgi-movie";
				case "mime" :
					return "www/mime";
				case "ice" :
					return "x-conference/x-cooltalk";
				case "vrml" :
					return "x-world/x-vrml";
				case "vrm" :
					return "x-world/x-vrml";
				default:
					return "application/octet-stream";
			}
        }

        /// <summary>
        /// Funkce nahradi vsechny vyskyty parametru ze vstupniho retezce parametry ziskanymi v hashtable
        /// </summary>
        /// <param name="input">vstupni retezec</param>
        /// <param name="parameters">parametry nalezene v hash table - jsou case insensitive</param>
        /// <param name="ibr">vstupni otevirajici zavorka</param>
        /// <param name="obr">vstupni uzaviraci zavorka</param>
        /// <returns></returns>
        public static string replace_params_in_string(string input, Hashtable parameters, string ibr, string obr)
        {
            //nactu puvodni retezec
            string to_string = input;
            // Each delimiter gets a backslash in front, so a one-character bracket such as { or [
            // is matched literally. The captured prop is the word between the delimiters: "{name}"
            // with ibr "{" and obr "}" captures "name".
            string pattern = string.Format(@"\{0}(?<prop>\w+)\{1}", ibr, obr); 

            //prazdny vstup vraci null
            if (string.IsNullOrEmpty(to_string))
            {
                // Null or empty input gives null, not an empty string.
                return null;
            }

            //zpracovani retezce podle hodnoty
            if (Regex.IsMatch(to_string, pattern, RegexOptions.IgnoreCase))
            {
                //seznam nalezenych parametru
                MatchCollection mparams = Regex.Matches(to_string, pattern, RegexOptions.IgnoreCase);
                // Matches come from the text as it was before any substitution. The first match of
                // a name replaces all its occurrences at once, so a repeated name finds nothing
                // left on its later passes.
                foreach (Match m in mparams)
                {
                    //odstranim znacky tagu a zavorky
                    string v_tag = m.Groups["prop"].Value.ToLower();
                    // The name is lower-cased before the lookup, so "{Name}" and "{NAME}" both
                    // need the key "name" unless the Hashtable compares keys case-insensitively.
                    // Names with no key stay in the text unchanged.
                    if (parameters.ContainsKey(v_tag))
                    {
                        //nalezena hodnota
                        object val = parameters[v_tag];

                        // pridame do outputu
                        ObjConvertor value = getRawParamValue(val);
                        // All occurrences of the placeholder are replaced, ignoring case. A value
                        // reported as null becomes an empty string. Each $ is doubled because
                        // Regex.Replace would otherwise read $ as a group reference. Example: "Hi
                        // {name}" with name = "Bob" gives "Hi Bob".
                        to_string = Regex.Replace(to_string, string.Format(@"\{0}{1}\{2}", ibr, v_tag, obr), value.isNull ? "" : value.asString.Replace("$", "$$"), RegexOptions.IgnoreCase);
                    }
                }
            }
            return to_string;
        }

        /// <summary>
        /// Zabali hodnotu parametru do konvertoru
        /// </summary>
        /// <param name="obj">parametr</param>
        /// <returns>Vraci raw parameter</returns>
        public static ObjConvertor getRawParamValue(object obj)
        {
            // Always returns a new ObjConvertor wrapping obj, even when obj is null, so the result
            // itself is never null.
            ObjConvertor oz = null;
            oz = new ObjConvertor(obj);
            return oz;
        }

        /// <summary>
        /// vrati z nazvu pole hashovane nazvu pole (verejne nazvy - nazvy poliju) se jmenem pole id (cislo vstupu pole v querry)
        /// </summary>
        /// <param name="names">pole nazvu poli ze selectu</param>
        /// <returns>hashtable</returns>
        public static Hashtable hashed_names(string[] names)
        {
            // Maps each lower-cased column name to its position in names, so a name can be turned
            // back into its column index.
            Hashtable _names = new Hashtable();
            
            // A null names array throws here.
            for (int i = 0; i < names.Length; i++)
            {
                //u sql case sensitive muze mit pole s nazvem [upper] a nesmi byt zahrnuto
                string _name = names[i];
                if (Regex.IsMatch(_name, @"\[(?<prop>\w+)\]", RegexOptions.IgnoreCase))
                {
                     // The whole bracketed part is removed, not just the brackets: "Name[upper]"
                     // becomes "Name". Example: {"ID", "Name", "[upper]"} gives {"id": 0, "name":
                     // 1}.
                     _name = Regex.Replace(_name, @"\[(?<prop>\w+)\]", "", RegexOptions.IgnoreCase);
                }

                // Hashtable.Add throws when two names give the same lower-cased key; a fully
                // bracketed name leaves nothing and is not included.
                if (_name.Length > 0)
                    _names.Add(_name.ToLower(), i);
            }

            return _names;
        }

        /// <summary>
        /// Vraci adresu serveru 
        /// </summary>
        /// <param name="request">http request</param>
        /// <returns>vraci absolute url bez casti za poslednim lomitkem (bez /)</returns>
        public static string GetServerURL(HttpRequest request)
        {
            string url = request.Url.AbsoluteUri;

            for (int i = url.Length - 1; i >= 0; i--)
            {
                if (url[i] == '/')
                {
                    //tohle je server  bez posledniho lomitka
                    url = url.Remove(i);
                    break;
                }
            }

            return url;
        }
    }
}
