/*
 * Keeps one shared set of file-extension entries loaded from an XML file and reloads it whenever
 * the file's last write time changes. refresh, also reached through get_instance(file_name), reads
 * the fileExtensions root and builds a ws_file_extension for each extension element. It then swaps
 * the new array in with a single assignment. get_object_css looks up an entry by its value and
 * falls back to the static default_extension.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using AlsaTro.Components;
namespace elnotec.common_classes.setting {
  public class ws_file_extension_settings {
    private ws_file_extension_settings() {

    }

    public static ws_file_extension_settings get_instance() {
      return instance;
    }

    public static void refresh(String file_name) {
      // A missing file is only logged, and the entries loaded earlier stay in use.
      if (!File.Exists(file_name)) {
        Auxiliary.write_debug_message("ws_file_extension", "refresh", "ERROR\r\nSoubor " + file_name + " nenalezen!");
        return;
      }
      // The unlocked check skips the lock when nothing has changed. The second check inside the
      // lock stops a thread that was waiting from loading the same file again.
      if (File.GetLastWriteTime(file_name) == instance.last_file_write) {
        return;
      }
      lock (locker) {
        if (File.GetLastWriteTime(file_name) == instance.last_file_write) {
          return;
        }
        Auxiliary.write_debug_message("ws_file_extension", "refresh", "entered");
        instance._file_name = file_name;
        try {
          XmlDocument xd = new XmlDocument();
          xd.XmlResolver = null;
          xd.Load(instance._file_name);
          XmlElement settings = xd["fileExtensions"];
          List<ws_file_extension> new_extensions = new List<ws_file_extension>();
          XmlNode node = settings.FirstChild;
          while (node != null) {
            if (node.NodeType != XmlNodeType.Element) {
              node = node.NextSibling;
              continue;
            }
            String node_name = node.Name.ToLower();
            if (node_name == "extension") {
              ws_file_extension extension = new ws_file_extension(node);
              // If several entries are marked default, the last one wins. The static field is only
              // assigned here, so a file without a default entry keeps the previous one.
              if (extension.default_extension)
                default_extension = extension;
              new_extensions.Add(extension);
            }
            node = node.NextSibling;
          }
          instance._extensions = new_extensions.ToArray();
          Auxiliary.write_debug_message("ws_file_extension", "refresh", "finished");
        } catch (Exception x) {
          Auxiliary.write_debug_message("ws_file_extension", "refresh", "ERROR\r\n" + x.Message);
        }
        // The write time is recorded even after a parse error, so a broken file is not read again
        // until its write time changes.
        instance.last_file_write = File.GetLastWriteTime(file_name);
      }
    }

    public static ws_file_extension_settings get_instance(String file_name) {
      refresh(file_name);
      return instance;
    }
    private static ws_file_extension_settings instance = new ws_file_extension_settings();
    public static ws_file_extension default_extension = null;
    private ws_file_extension[] _extensions;
    private String _file_name = "";
    private DateTime last_file_write = DateTime.MinValue;
    private static object locker = new object();


    public ws_file_extension get_object_css(object value) {
      foreach (ws_file_extension extension in this._extensions)
        if (!String.IsNullOrEmpty(extension.value) && extension.value.Equals(value.ToString(), StringComparison.InvariantCultureIgnoreCase))
          return extension;
      if (default_extension == null)
        return null;
      if (_extensions.Length == 0) return null;
      return default_extension;
    }
  }
}
