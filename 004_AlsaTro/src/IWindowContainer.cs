/*
 * A component with child controls that produces tab-dependent script and builds itself from XML
 * using prototypes.
 */
using System;
using System.Xml;

    public interface IWindowContainer: IWindowComponent
    {
        IWindowComponent[] controls{ get;}
        String javascript(String[] visible_tabs);
        IWindowContainer CreateObject(IWindowComponent parent, XmlNode node, IWindowComponent[] available);
    }
