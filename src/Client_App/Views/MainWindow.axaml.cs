/*
 * Main window code-behind: selecting rows in the Organizations list rebuilds SelectedReports, and
 * setting that property shows the forms of the first selected Reports in the Forms list.
 */
using Avalonia.Controls;
using Client_App.ViewModels;
using Models.Collections;
using Models.Interfaces;
using System.Linq;

namespace Client_App.Views
{
    public partial class MainWindow : Window
    {
        private ObservableCollectionWithItemPropertyChanged<IKey> _selectedReports = new();

        public ObservableCollectionWithItemPropertyChanged<IKey> SelectedReports
        {
            get => _selectedReports;
            set
            {
                _selectedReports = value;
                // Forms is given a copy of the collection. With no selection, or when the first
                // item is not a Reports, Forms is set to null.
                Forms.ItemsSource = (value.FirstOrDefault() as Reports)?.Report_Collection.ToList();
            }
        }

        public MainWindow()
        {
            InitializeComponent();
            DataContext = new MainWindowVM();
            Organizations.SelectionChanged += (_, _) =>
                SelectedReports = new(Organizations.SelectedItems.Cast<IKey>());
        }
    }
}
