/*
 * Offers a module two ways to activate, reactivating through the parent product or entering a
 * separate code for the module, plus a way back. The control only raises ReactivateClick,
 * EnterSeparateClick and BackClick; the host form does the actual activation and page switching.
 * SetLicense puts the product and module names into the labels and button texts.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LicenseCore
{
    /// <summary>
    /// User interface control for reactivating product/module
    /// </summary>
    partial class SelectActivateType : UserControl
    {
        #region events
        internal event EventHandler<EventArgs> ReactivateClick;
        internal event EventHandler<EventArgs> EnterSeparateClick;
        internal event EventHandler<EventArgs> BackClick;
        #endregion

        #region members
        private License modulelicence;
        private License productlicence;
        #endregion

        #region constructor
        internal SelectActivateType()
        {
            InitializeComponent();
        }
        #endregion
            
        #region public api
        /// <summary>
        /// Sets the licenses and names
        /// </summary>
        /// <param name="productlicence">product license</param>
        /// <param name="productName">product name</param>
        /// <param name="modulelicence">module license</param>
        /// <param name="moduleName">module name</param>
        internal void SetLicense(License productlicence,string productName, License modulelicence,string moduleName)
        {
            // Replace works on the current text, so placeholders vanish after the first call and a
            // later call keeps the first names. Example: "~PARENTPRODUCT~" with "Suite" becomes
            // "Suite".
            this.productlicence = productlicence;
            this.modulelicence = modulelicence;
            label2.Text = label2.Text.Replace("~PARENTPRODUCT~", productName);
            reactivateButton.Text = reactivateButton.Text.Replace("~PARENTPRODUCT~", productName);
            label3.Text = label3.Text.Replace("~PRODUCT~", moduleName);
            enterSeparateButton.Text = enterSeparateButton.Text.Replace("~PRODUCT~", moduleName);
        }
        #endregion

        #region private methods
        /// <summary>
        /// Raises the event with this control as sender; with no subscriber the click does nothing,
        /// and the same holds for the other two buttons.
        /// </summary>
        private void reactivateButton_Click(object sender, EventArgs e)
        {
            //ReactivateClick
            if (ReactivateClick != null) ReactivateClick(this, new EventArgs());

        }

        private void enterSeparateButton_Click(object sender, EventArgs e)
        {
            //EnterSeparateClick
            if (EnterSeparateClick != null) EnterSeparateClick(this, new EventArgs());
        }

        private void button4_Click(object sender, EventArgs e)
        {
            //BackClick
            if (BackClick != null) BackClick(this, new EventArgs());
        }
        #endregion
    }
}
