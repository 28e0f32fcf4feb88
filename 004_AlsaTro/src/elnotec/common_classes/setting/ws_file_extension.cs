/*
 * Fills one file-extension entry from the attributes of an XML node: css, default, value and
 * csslargecolor. Attribute names are matched in lower case, values are trimmed, and any other
 * attribute is ignored. parse_xml reports a problem by returning the exception instead of throwing
 * it, and the XML constructor discards that result.
 */
using System;
using System.Xml;
using AlsaTro.Components;
namespace elnotec.common_classes.setting {
  public class ws_file_extension {

    private String _css;
    private String _css_large_color;
    private String _value;
    private Boolean _default_extension;

    public ws_file_extension() { }
    public ws_file_extension(XmlNode extension)
      : this() {
      parse_xml(extension);
    }
    public String css {
      get { return _css; }
      set { _css = value; }
    }
    public String css_large_color {
      get { return _css_large_color; }
      set { _css_large_color = value; }
    }
    public String value {
      get { return _value; }
      set { _value = value; }
    }
    public Boolean default_extension {
      get { return _default_extension; }
      set { _default_extension = value; }
    }

    public Exception parse_xml(XmlNode extension) {
      try {
        if (extension.Attributes == null)
          return new Exception("Nelze vytvořit extension bez atributů!");
        foreach (XmlAttribute attr in extension.Attributes) {
          switch (attr.Name.ToLower()) {
            case "css":
              _css = attr.Value.Trim();
              break;
            case "default":
              // A value that is not true or false after trimming leaves the flag false, because
              // TryParse writes false when it fails.
              Boolean.TryParse(attr.Value.Trim().ToLower(), out _default_extension);
              break;
            case "value":
              _value = attr.Value.Trim();
              break;
            case "csslargecolor":
              _css_large_color = attr.Value.Trim();
              break;
          }
        }
      } catch (Exception x) {
        return x;
      }
      return null;
    }
  }
}
