/*
 * Keeps a typed reference to the control's DataContext whenever it is a GotoPresetConfigViewModel,
 * and can raise a PropertyChanged event for a named property.
 */
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using SellaRen.UI.ViewModels;

namespace SellaRen.UI.Views
{
    /// <summary>
    /// Interaction logic for GotoPresetConfig.xaml
    /// </summary>
    public partial class GotoPresetConfig : UserControl
    {
        /// <summary>
        /// Stays null until the DataContext changes to a GotoPresetConfigViewModel; reset to null
        /// if it changes to any other type.
        /// </summary>
        GotoPresetConfigViewModel _viewModel = null;

        public GotoPresetConfig()
        {
            InitializeComponent();

            this.DataContextChanged += new DependencyPropertyChangedEventHandler(GotoPresetConfigDataContextChanged);
        }

        void GotoPresetConfigDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            _viewModel = this.DataContext as GotoPresetConfigViewModel;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, so nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
