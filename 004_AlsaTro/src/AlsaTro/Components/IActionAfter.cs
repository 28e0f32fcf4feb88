using DataInterfaces.Data;

namespace AlsaTro.Components {
   // interface pro akce pro akce v konfiguraci akce v části after
   public interface IActionAfter {
      /// <summary>
      /// ie tells the implementation whether the requesting browser is Internet Explorer.
      /// </summary>
      string get_code(IDatabase db, bool ie, IDatabaseParameters parameters);
      IActionAfter CreateObject(System.Xml.XmlNode node, string owner_action);
   }
}
