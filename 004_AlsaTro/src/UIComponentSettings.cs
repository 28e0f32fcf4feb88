/*
 * Keeps a process-wide registry of window definitions loaded from an XML file. When the type
 * initializes, the single instance scans the assembly that declares IWindowComponent and creates a
 * prototype for each concrete component or window type it can instantiate. get_instance(file_name)
 * reloads only when the file's write time differs from the last successful load. It validates the
 * file against a sibling .xsd, then builds each top-level element through the window prototype
 * whose tag matches. The indexer and GetItem search the list from the most recent successful load.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using System.Reflection;
using AlsaTro.Components;

    public class UIComponentSettings
    {
        /// <summary>
        /// The static initializer runs the private constructor, so the reflection scan in init
        /// happens once per application domain.
        /// </summary>
        private static UIComponentSettings instance = new UIComponentSettings();

        private UIComponentSettings()
        {
            available_component_list = new List<IWindowComponent>();
            available_window_list = new List<IActionWindow>();
            init();
        }
        private String _file_name;
        /// <summary>
        /// Static and shared by all callers; it is cleared at each reload attempt and then holds
        /// the last validation or load error message.
        /// </summary>
        public static String init_error_message = "";
        public static UIComponentSettings get_instance()
        {
            return instance;
        }
        private static List<IActionWindow> available_window_list;
        private static List<IWindowComponent> available_component_list;
        /// <summary>
        /// Each type is handled in its own try block, so one constructor that throws is only traced
        /// and does not stop the scan. Types matching IWindowComponent are never also checked
        /// against IActionWindow. Activator.CreateInstance needs a public parameterless
        /// constructor.
        /// </summary>
        private void init()
        {
            try
            {
                Type component_type = typeof(IWindowComponent);
                Type[] types = component_type.Assembly.GetTypes();
                Array.ForEach(types, (Type x) =>
                {
                    try
                    {
                        if (!x.IsInterface)
                        {
                            if (typeof(IWindowComponent).IsAssignableFrom(x))
                                available_component_list.Add((IWindowComponent)Activator.CreateInstance(x));
                            else if (typeof(IActionWindow).IsAssignableFrom(x))
                                available_window_list.Add((IActionWindow)Activator.CreateInstance(x));
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.WriteLine(x.Name + " - " + ex.Message);
                    }
                });
            }
            catch (Exception ex)
            {
                AlsaTro.Components.Auxiliary.write_debug_message("UIComponentSettings.init()", "ERROR", ex.Message);
            }
        }


        /// <summary>
        /// MinValue never equals a real file's write time, so the first call with a file always
        /// loads it.
        /// </summary>
        private DateTime _last_file_write = DateTime.MinValue;
        /// <summary>
        /// Replaced as a whole list on reload rather than changed in place, so a reader holding the
        /// old list sees it unchanged.
        /// </summary>
        private List<IActionWindow> window_list = new List<IActionWindow>();
        private static readonly object _locker = new object();

        /// <summary>
        /// Refreshuje položky z xml souboru file_name
        /// </summary>
        /// <param name="file_name">název xml souboru obsahující definici okének </param>
        public static UIComponentSettings get_instance(string file_name)
        {
            if (!File.Exists(file_name))
                throw new FileNotFoundException("Soubor " + file_name + " nenalezen!");
            // Double-checked: this test avoids the lock when nothing changed, and the repeat
            // inside the lock stops a thread that waited from reloading again after another thread
            // already did.
            if (File.GetLastWriteTime(file_name) == instance._last_file_write)
                return instance;
            lock (_locker)
            {
                if (File.GetLastWriteTime(file_name) == instance._last_file_write)
                    return instance;
                AlsaTro.Components.Auxiliary.write_debug_message("tordalor_av_windows->refresh->entered");
                try
                {
                    init_error_message = "";
                    XmlDocument xml = new XmlDocument();
                    // With no resolver, external DTDs and entities referenced by the file are not
                    // fetched.
                    xml.XmlResolver = null;
                    bool containsErrors = false;
                    // Schema read and validation errors both come here; only the last message is
                    // kept, and the flag makes the load give up.
                    ValidationEventHandler eventHander = delegate(object sender, ValidationEventArgs e)
                    {
                        
                        init_error_message = e.Message;
                        containsErrors = true;
                    };
                    FileInfo fi = new FileInfo(file_name);
                    // The schema must sit beside the file with the same name, so windows.xml needs
                    // windows.xsd. If it is missing, File.Open throws and the catch returns null.
                    String xsd = Path.ChangeExtension(file_name, ".xsd");
                    using (FileStream fs = File.Open(xsd, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        var sc = System.Xml.Schema.XmlSchema.Read(fs, eventHander);
                        xml.Schemas.Add(sc);
                        xml.Load(file_name);
                        xml.Validate(eventHander);
                        // Returning here leaves the stored write time and the old window list
                        // unchanged, so the next call tries the load again.
                        if (containsErrors)
                            return null;
                        // The document element must be <windows>; if it is missing, the null node
                        // makes FirstChild throw, and the catch reports the error.
                        XmlNode windows = xml["windows"];
                        XmlNode node = windows.FirstChild;
                        List<IActionWindow> loaded_windows = new List<IActionWindow>();
                        IWindowComponent[] components = available_component_list.ToArray();
                        while (node != null)
                        {
                            if (node.NodeType != XmlNodeType.Element)
                            {
                                node = node.NextSibling;
                                continue;
                            }
                            IActionWindow item = available_window_list.Find(x => x.tag.Equals(node.Name, StringComparison.CurrentCultureIgnoreCase));
                            if (item != null)
                            {
                                // ActionWindow.CreateObject does not throw on a parse failure, so
                                // such a window is still added with whatever fields were set
                                // before the failure.
                                IActionWindow obj = item.CreateObject(node, components);
                                loaded_windows.Add(obj);
                            }
                            else
                                Auxiliary.write_debug_message("UIComponentSettings", "get_instance", String.Format("Nebyla nalezena komponenta [{0}].", node.Name));
                            node = node.NextSibling;
                        }
                        instance.window_list = loaded_windows;
                    }
                    instance._file_name = file_name;
                    instance._last_file_write = File.GetLastWriteTime(instance._file_name);
                    AlsaTro.Components.Auxiliary.write_debug_message("tordalor_av_windows->refresh->finished");
                }
                catch (Exception ex)
                {
                    // Any failure returns null without touching the stored write time or the
                    // current window list.
                    init_error_message = ex.Message;
                    AlsaTro.Components.Auxiliary.write_debug_message("tordalor_av_windows->refresh->ERROR:\r\n" + ex.Message);
                    return null;
                }
            }
            return instance;
        }

        /// <summary>
        /// Returns null for a null or empty name; otherwise returns the first window whose name
        /// matches, ignoring case under the current culture.
        /// </summary>
        public IActionWindow this[string name]
        {
            get
            {
                if (String.IsNullOrEmpty(name))
                    return null;
                return window_list.Find(x => x.name.Equals(name, StringComparison.CurrentCultureIgnoreCase));
            }
        }

        /// <summary>
        /// Reads only the currently loaded list and never triggers a reload.
        /// </summary>
        internal static IActionWindow GetItem(string window)
        {
            return instance != null ? instance[window] : null;
        }
    }
