/*
 * Loads a translation table from an XML document whose first element names a default locale,
 * storing the default locale's strings first and then the chosen locale's over them in one
 * key-to-text table. Marked texts of the form "$key fallback" are resolved through
 * GetLocalizedString, which looks up the key and otherwise returns the text after the first space.
 * LocalizeControls walks a control tree and rewrites Text, tooltips, menu items and any Caption or
 * Description property, applying the chosen locale's font name if one is set. Loading must come
 * before localizing, or every marked text shows its fallback.
 */
using System;
using System.Collections;
using System.Xml;
using System.Windows.Forms;
using System.Reflection;

namespace SYTAREX
{
    public class zennoNia
    {
      XmlDocument doc = new XmlDocument();	
      /// <summary>
      /// Never cleared, so repeated loads add to earlier keys, and later loads overwrite entries
      /// with the same ID.
      /// </summary>
      Hashtable astrStrings = new Hashtable();
      /// <summary>
      /// Font family from the chosen locale's "Default" attribute; while empty, fonts are left
      /// untouched.
      /// </summary>
      private String mstrFont = "";

      public zennoNia() 
      {
      }

      public zennoNia(String LocaleFile, String LocaleID)
      {
        LoadLocale(LocaleFile, LocaleID);
      }

      public void LoadLocale(String LocaleFile, String LocaleID)
      {
        String data;
        using (System.IO.StreamReader myFile = System.IO.File.OpenText(LocaleFile))
        {
          data = myFile.ReadToEnd();
        }
        LoadLocaleXML(data, LocaleID);
      }

      public void LoadLocaleXML(String LocaleXML, String LocaleID)
      {
        // With no resolver, external DTDs or entities are not fetched while parsing.
        doc.XmlResolver = null;
        doc.LoadXml(LocaleXML);
        // The root element, whether or not an XML declaration or comment comes before it.
        XmlElement root = doc.DocumentElement;

        String DefaultID = root.GetAttribute("Default");

        // Loading the default locale first means keys missing from the chosen locale keep their
        // default text.
        LoadLocaleNode(root.SelectSingleNode("//Locale[@ID='" + DefaultID + "']"));
        XmlElement locale = (XmlElement)root.SelectSingleNode("//Locale[@ID='" + LocaleID + "']");
        // An unknown LocaleID leaves only the default strings and keeps the previous font.
        if (locale == null) return;

        mstrFont = locale.GetAttribute("Default");
        LoadLocaleNode(locale);
      }

      /// <summary>
      /// Walks every descendant, so String elements at any depth count, e.g. &lt;String ID="Open"
      /// Value="Ouvrir"/&gt; stores Open → Ouvrir.
      /// </summary>
      private void LoadLocaleNode(XmlNode Parent)
      {
        foreach (XmlNode child in Parent.ChildNodes)
        {
          if (child.Name == "String")
          {
            String name = child.Attributes.GetNamedItem("ID").Value;
            if (astrStrings.ContainsKey(name))
              astrStrings[name] = child.Attributes.GetNamedItem("Value").Value;
            else
              astrStrings.Add(name, child.Attributes.GetNamedItem("Value").Value);
          }
          LoadLocaleNode(child);
        }
      }

      public String[] AvailableLocales()
      {
        System.Collections.Generic.List<String> Locales = new System.Collections.Generic.List<String>();
        XmlElement root = doc.DocumentElement;

        // Returns every Locale element in document order, including any repeated IDs.
        XmlNodeList nodes = root.SelectNodes("//Locale");
        foreach (XmlNode n in nodes)
        {
          Locales.Add(n.Attributes.GetNamedItem("ID").Value);
        }
        return Locales.ToArray();
      }

      public String GetString(String ID)
      {
        // A missing key gives an empty string, and a whitespace-only translation trims to empty
        // too, which GetLocalizedString treats as not found.
        String ret = "";
        try
        {
          if (astrStrings[ID] != null)
            ret = astrStrings[ID].ToString();
        }
        catch { }
        return ret.Trim();
      }

      public void LocalizeControls(Control Parent)
      {
        LocalizeControls(Parent, null);
      }

      /// <summary>
      /// Each nested call catches its own exceptions, so one failing child does not stop its
      /// siblings.
      /// </summary>
      public void LocalizeControls(Control Parent, Object ToolTipProvider)
      {
        try
        {
          //Localize control
          LocalizeControl(Parent, ToolTipProvider);

          //Localize specific object
          if (Parent is ToolStrip) LocalizeToolStrip((ToolStrip)Parent, ToolTipProvider);
          // ContextMenuStrip is a ToolStrip, so both branches run for it; the second pass leaves
          // items alone because translated text no longer starts with "$".
          if (Parent is ContextMenuStrip) LocalizeContextMenuStrip((ContextMenuStrip)Parent, ToolTipProvider);

          //Call recursively for contained controls
          foreach (Control ctl in Parent.Controls)
            LocalizeControls(ctl, ToolTipProvider);
        }
        catch { }
      }

      public void LocalizeComponents(System.ComponentModel.IContainer Parent)
      {
        //Localize object(s) and sub components
        try
        {
          // A component that is both a Control and ILocalize gets Localize called twice, once
          // through LocalizeControl and once here.
          foreach (Object ctl in Parent.Components)
          {
            if (ctl is Control)
              LocalizeControls((Control)ctl, null);

            if(ctl is ILocalize)
              ((ILocalize)ctl).Localize(this);
          }
        }
        catch { }

      }

      private void LocalizeToolStrip(ToolStrip strip, Object ToolTipProvider)
      {
        foreach (ToolStripItem menu in strip.Items)
        {
          // Top-level strip items get only Text translated, while drop-down items also get
          // ToolTipText.
          menu.Text = GetLocalizedString(menu.Text);
          if (menu is ToolStripDropDownItem)
            LocalizeToolStripDropDownItem((ToolStripDropDownItem)menu, ToolTipProvider);
        }
      }

      private void LocalizeContextMenuStrip(ContextMenuStrip menu, Object ToolTipProvider)
      {
        foreach (ToolStripItem item in menu.Items)
        {
          item.Text = GetLocalizedString(item.Text);
          item.ToolTipText = GetLocalizedString(item.ToolTipText);
          if (item is ToolStripMenuItem)
            LocalizeToolStripDropDownItem((ToolStripMenuItem)item, ToolTipProvider);
        }
      }

      /// <summary>
      /// Recurses through nested submenus, descending only into ToolStripMenuItem children.
      /// </summary>
      private void LocalizeToolStripDropDownItem(ToolStripDropDownItem menu, Object ToolTipProvider)
      {
        foreach (ToolStripItem item in menu.DropDownItems)
        {
          item.Text = GetLocalizedString(item.Text);
          item.ToolTipText = GetLocalizedString(item.ToolTipText);
          if (item is ToolStripMenuItem)
            LocalizeToolStripDropDownItem((ToolStripMenuItem)item, ToolTipProvider);
        }
      }

      public String GetLocalizedString(string Source)
      {
        String strRes;
        if (Source == null) return "";
        strRes = Source;

        if (Source.StartsWith("$"))
        {
          // "$Open Open file": IndexOf(" ") is 5, Substring(1,5) is "Open ", which trims to
          // "Open". The fallback is Substring(6), "Open file". A space must follow the key.
          String strID = Source.Substring(1, Source.IndexOf(" ")).Trim();
          strRes = GetString(strID);
          if (strRes.Length == 0)  return Source.Substring(Source.IndexOf(" ") + 1).Trim();
        }
        return strRes;
      }

      private void LocalizeControl(Control theControl, Object ToolTipProvider)
      {
        PropertyInfo p;
        // Swaps only the family and keeps each control's size.
        if (mstrFont.Length > 0)
        {
          try
          {
            theControl.Font = new System.Drawing.Font(mstrFont, theControl.Font.Size);
          }
          catch { }
        }

        try
        {
          if (theControl.Text != null)
          {
            // Empty Text is skipped.
            if (theControl.Text.Length > 0)
              theControl.Text = GetLocalizedString(theControl.Text);
          }
        }
        catch { }

        //Handle Tooltips
        if (ToolTipProvider is ToolTip)
        {
          ToolTip tool = (ToolTip)ToolTipProvider;
          try
          {
            // An unset tooltip comes back empty and is written back empty.
            tool.SetToolTip(theControl, GetLocalizedString(tool.GetToolTip(theControl)));
          }
          catch { }
        }

        try
        {
          // Reflection translates any control with a public Caption or Description property
          // without a shared base type.
          p = GetProperty(theControl, "Caption");
          if (p != null)
          {
            // The surrounding try catches a failed set on a read-only or non-string property.
            SetPropertyValue(p, theControl, "Caption", GetLocalizedString(GetPropertyValue(p, theControl, "Caption")));
          }
        }
        catch { }

        try
        {
          p = GetProperty(theControl, "Description");
          if (p != null)
          {
            SetPropertyValue(p, theControl, "Description", GetLocalizedString(GetPropertyValue(p, theControl, "Description")));
          }
        }
        catch { }

        
        // Runs after the built-in steps, so the control sees its translated Text.
        if (theControl is ILocalize)
        {
          ((ILocalize)theControl).Localize(this);
        }
        
      }

      private PropertyInfo GetProperty(Object theObject, String PropertyName)
      {
        Type objType = theObject.GetType();
        PropertyInfo p = null;

        try
        {
          p = objType.GetProperty(PropertyName);
        }
        catch { }

        return p;
      }

      private String GetPropertyValue(PropertyInfo theProperty, Object theObject, String PropertyName)
      {
        String ret = "";
        try
        {
          // A null property value makes ToString throw, so the result stays "".
          ret = theProperty.GetValue(theObject,null).ToString();
        }
        catch { }
        return ret;
      }

      private void SetPropertyValue(PropertyInfo theProperty, Object theObject, String PropertyName, String Value)
      {

        theProperty.SetValue(theObject, Value, null);
      }

    }

    /// <summary>
    /// Lets a control or component translate content that the generic walk cannot reach, using the
    /// loaded table.
    /// </summary>
    public interface ILocalize
    {
      void Localize(zennoNia Service);
    }
}
