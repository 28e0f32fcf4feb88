using System.Data.SqlClient;



using System.Xml;
using System.Web;

using System.Security.Principal;

using System.Security.Cryptography;
using DataInterfaces.Data;
using DataInterfaces.Authentication;

namespace AlsaTro.Components {
   /// <summary>
   /// rozhraní pro předávání požadavků zpracování pomoci třídy par_*
   /// </summary>
   public interface IRequestDecoder {   
      /// <summary>
      /// léso akcí které zpracovává či chárakteristiku požádavku
      /// pokud by jich bylo více bere z pole parametrů jen ten první
      /// </summary>
      string[] action { get; }
      /// <summary>
      /// Zpracování požádavku
      /// </summary>
      /// <param name="context"> jde předpokladdu že není null </param>
      /// <returns>vrací připravený string pro HttpResponse.Write</returns>
      string process(HttpContext context);
      /// <summary>
      /// instance přihlášeho uživatele se přistupuje jen jednou nemusí se jí všechny pod pamatovat
      /// </summary>
      IFrameworkPrincipal user { get; }
      /// <summary>
      /// Odkaz  na Xml obzsah přijatého http požádavku
      /// </summary>
      XmlRequestResolver xr { get; }
      /// <summary>
      /// Komunikace s prohlížečem stačí binaryFormatter je v ni
      /// </summary>
      /// <returns></returns>
      bool directToStream();
      /// <summary>
      /// Spouští se pro získání správného zadoušse se všemi nezbytnými daty
      /// 
      /// </summary>
      /// <param name="user">instance přihlášeného uživatele</param>
      /// <param name="xr"> obsahuje xml požadavku</param>
      /// <returns></returns>
      IRequestDecoder CreateObject(IFrameworkPrincipal user, XmlRequestResolver xr);

   }
}
