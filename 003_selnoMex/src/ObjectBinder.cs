/*
 * Lets the forms designer attach a field name to any control, then copies values between those
 * controls and one data object. Select stores the object and fills every named control from it,
 * and Update writes every control's value back to that same object. The control-to-field map is
 * filled through the designer property's getter and setter, and both copy directions walk it and
 * do nothing while no object is selected. Reading picks the value property by control type and
 * turns empty values into DBNull; writing picks a setter by control type and logs failures instead
 * of throwing.
 */
#region Using directives

using System;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

#endregion

namespace selnoMex
{
    /// <summary>
    /// Together with CanExtend, this attribute makes the designer show a FieldName property on
    /// every control, and the designer stores it through GetFieldName and SetFieldName.
    /// </summary>
    [ProvideProperty("FieldName",typeof(Control))]
    public class ObjectBinder : Component, IExtenderProvider
    {
        /// <summary>
        /// Maps each extended control to its field name; a control is in the map only while its
        /// field name is non-empty, and both copy methods walk this map.
        /// </summary>
        readonly Dictionary<Control, ObjectFieldInfo> _controls;

        public ObjectBinder()
        {
            _controls = new Dictionary<Control, ObjectFieldInfo>();
            this.InitializeComponent();
        }

        public ObjectBinder(IContainer container)
        {
            _controls = new Dictionary<Control, ObjectFieldInfo>();
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// The default of "" matches what is returned for an unmapped control, so the designer does
        /// not serialize empty names.
        /// </summary>
        [DefaultValue("")]
        public virtual string GetFieldName(Control control)
        {
            string FieldName = "";
            if (this._controls.ContainsKey(control))
            {
                FieldName = this._controls[control].DataFieldName;
            }
            return FieldName;
        }

        public virtual void SetFieldName(Control control, string text)
        {
            if (control == null)
            {
                throw new ArgumentNullException("control");
            }
            // A null or empty name unmaps the control, so it is no longer copied in either
            // direction.
            if ((text == null) || (text.Length == 0))
            {
                if (this._controls.ContainsKey(control))
                {
                    this._controls.Remove(control);
                }
            }
            else if (!this._controls.ContainsKey(control))
            {
                // The first name creates an entry; a later name edits the existing entry in place,
                // since adding the same key again would throw.
                this._controls.Add(control, new ObjectFieldInfo(text));
            }
            else
            {
                this._controls[control].DataFieldName = text;
            }
        }

        public bool CanExtend(Object extendee)
        {
            if (extendee is System.Windows.Forms.Control)
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// The object passed to the last Select; Update writes back to it, and both copy methods
        /// return at once while it is null.
        /// </summary>
        Object _DataObject;

        // Load all Controls with DataFields from DataObject 
        public void Select(Object DataObject)
        {
            _DataObject = DataObject;
            CopyObjectToControls();
        }

        // Write changes from Controls to DataObject
        public void Update()
        {
            this.CopyControlsToObject();
        }

        void CopyObjectToControls()
        {
            if (_DataObject == null) return;
            foreach (KeyValuePair<Control, ObjectFieldInfo> entry in this._controls)
            {
                // A null field value leaves the control unchanged, so it keeps whatever it showed
                // for the previously selected object.
                Object value = Munger.GetValue(_DataObject, entry.Value.DataFieldName);
                if (value != null) ControlSetValue(entry.Key, value);
            }
        }

        public void CopyControlsToObject()
        {
            if (_DataObject == null) return;
            foreach (KeyValuePair<Control, ObjectFieldInfo> entry in this._controls)
            {
                // Each field is written on its own, so a failure on one field is only written to
                // Debug output and the loop carries on with the rest; Update does not report
                // failed fields to its caller.
                try { Munger.SetValue(_DataObject, entry.Value.DataFieldName, ControlGetValue(entry.Key)); }
                catch (Exception e) { Debug.WriteLine(e.Message); }
            }
        }

        private Object ControlGetValue(Control theControl)
        {
            Object value;
            
            // Type tests pick the property that holds the control's value, and any other control
            // falls back to its Text.
            if (theControl is ObjectBinderColumn) value = (theControl as ObjectBinderColumn).Value;
            else if (theControl is DateTimePicker) value = (theControl as DateTimePicker).Value;
            else if (theControl is MonthCalendar) value = (theControl as MonthCalendar).SelectionStart;
            else if (theControl is CheckBox) value = (theControl as CheckBox).Checked;
            else if (theControl is RadioButton) value = (theControl as RadioButton).Checked;
            else value = theControl.Text;

            // An empty value, such as a TextBox whose Text is "", is returned as DBNull.Value when
            // SafeDataCaster.ToString gives an empty string for it, so the object gets a database
            // null instead of an empty string.
            if (SafeDataCaster.ToString(value).Length == 0) return DBNull.Value;
            return value;
        }

        private void ControlSetValue(Control theControl, Object Value)
        {
            try
            {
                if (theControl is ObjectBinderColumn)
                {
                    (theControl as ObjectBinderColumn).Value = Value;
                }
                else
                {
                    if (theControl is DateTimePicker)
                    {
                        DateTimePicker picker = (DateTimePicker)theControl;
                        try
                        {
                            // A DateTime is used as it is; any other value is cast to int and
                            // passed to SafeDataCaster.DateFromValue, and if the cast or
                            // conversion throws (for a string value, say) the picker shows the
                            // current time.
                            if (Value is DateTime) picker.Value = (DateTime)Value;
                            else picker.Value = SafeDataCaster.DateFromValue((int)Value);
                        }
                        catch { picker.Value = DateTime.Now; }
                    }
                    else if (theControl is MonthCalendar)
                    {
                        MonthCalendar calendar = (MonthCalendar)theControl;
                        try
                        {
                            // Same rule as for the picker: DateTime directly, otherwise an int
                            // through DateFromValue, and the current time when either step throws.
                            if (Value is DateTime) calendar.SelectionStart = (DateTime)Value;
                            else calendar.SelectionStart = SafeDataCaster.DateFromValue((int)Value);
                        }
                        catch { calendar.SelectionStart = DateTime.Now; }
                    }
                    else if (theControl is CheckBox) (theControl as CheckBox).Checked = SafeDataCaster.ToBool(Value);
                    else if (theControl is RadioButton) (theControl as RadioButton).Checked = SafeDataCaster.ToBool(Value);
                    else
                    {
                        try
                        {
                            // Any other control shows the value's ToString text, and errors from
                            // setting it are swallowed.
                            theControl.Text = Value.ToString();
                        }
                        catch { }
                    }
                }
            }
            catch (Exception e) { Debug.WriteLine(e.Message); }
        }

        /// <summary>
        /// Disposes the container that InitializeComponent creates before disposing the base
        /// component.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

    }

    /// <summary>
    /// Holds one control's field name in a mutable field, so SetFieldName can change the name
    /// without replacing the map entry.
    /// </summary>
    class ObjectFieldInfo
    {
        public string DataFieldName = "";
        public ObjectFieldInfo(string DataFieldName)
        {
            this.DataFieldName = DataFieldName;
        }

    }
}
