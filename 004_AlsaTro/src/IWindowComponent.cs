/*
 * Contract for window elements: identity, parent link, edit flag, HTML rendering per action, and
 * construction from an XML node.
 */
using System;
using System.Xml;
using DataInterfaces.Data;

    public interface IWindowComponent
    {
        String name { get; set; }
        String tag { get; }
        IWindowComponent parent_element { get; }
        Boolean control_for_edit { get; }
        tordalor_av_window_prepared html(string action, bool read_only, string default_tab, string[] visible_tabs, IDataObject row, IDatabaseParameters sql_params, IDatabase database);
        IWindowComponent CreateObject(IWindowComponent parent, XmlNode node);

    }
