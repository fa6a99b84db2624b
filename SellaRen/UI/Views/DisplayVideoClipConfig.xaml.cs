using System;
using System.Windows;
using System.Windows.Controls;
using SellaRen.Actions;
using System.Xml.Linq;

namespace SellaRen.UI.Views
{
    /// <summary>
    /// Interaction logic for DisplayVideoClipConfig.xaml
    /// </summary>
    public partial class DisplayVideoClipConfig : UserControl
    {
        /// <summary>
        /// Gets an actionObject's XDocument by the given user valid values.
        /// </summary>
        public XDocument ToXml
        {
            get
            {
                // Only the UTC picker value is saved; it is kept in step with the local picker by
                // the ValueChanged handler.
                DisplayVideoClipAction actionSpec = new DisplayVideoClipAction(this._dateTimePickerGMT.Value);
                return actionSpec.ToXml();
            }
        }

        /// <summary>
        /// Initializes a new instance of the DisplayVideoClipConfig class.
        /// </summary>
        /// <param name="actionSpec">Represents an ActionObject instance which has valid format.</param>
        public DisplayVideoClipConfig(DisplayVideoClipAction actionSpec)
        {
            this.InitializeComponent();

            if (actionSpec != null)
            {
                // The stored time is shown in local time; without an action the picker keeps its
                // default value.
                this._dateTimePickerLocal.Value = actionSpec.RetrievalTime.ToLocalTime();
            }

            // The handler is attached after the initial value is set, so the UTC picker is synced
            // explicitly on the next line.
            this._dateTimePickerLocal.ValueChanged += new System.EventHandler(this.DateTimePickerLocalValueChanged);
            this._dateTimePickerGMT.Value = this._dateTimePickerLocal.Value.ToUniversalTime();
        }

        // Sets GMT date time depending on local datetime settings.
        private void DateTimePickerLocalValueChanged(object sender, EventArgs e)
        {
            this._dateTimePickerGMT.Value = this._dateTimePickerLocal.Value.ToUniversalTime();
        }
    }
}
