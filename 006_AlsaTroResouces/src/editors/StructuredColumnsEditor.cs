/*
 * Property-grid editor for the structured column array that opens frmStructuredColumns as a modal
 * dialog and returns its columns.
 */
using System;
using System.Drawing.Design;
using DataInterfaces.Data;
using System.ComponentModel;
using AlsaTro.Resouces.editors.forms;
using System.Windows.Forms;

namespace AlsaTro.Resouces.editors
{
    public class StructuredColumnsEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        /// <summary>
        /// Without a Windows Forms editor service, the value comes back unchanged.
        /// </summary>
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            System.Windows.Forms.Design.IWindowsFormsEditorService wfsEditorService = (System.Windows.Forms.Design.IWindowsFormsEditorService)provider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));

            if (wfsEditorService != null)
            {
                frmStructuredColumns frm = new frmStructuredColumns(value);
                wfsEditorService.ShowDialog(frm);

                // Returns the form's columns however the dialog was closed, since the ShowDialog
                // result is not checked.
                return frm.columns;
            }
            return value;
        }
    }
}
