/*
 * Looks up the name of the current Active Directory forest and shows it in the window, where it
 * can be copied or the window closed. The constructor hooks up a double-click handler and the
 * Loaded handler. On load, the forest lookup runs on a background task, and only after it succeeds
 * are the text box and copy button enabled. Any error during the lookup is shown in a message box
 * and the window closes.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;

namespace ADForestName
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();

            txtForestName.MouseDoubleClick += TxtForestName_MouseDoubleClick;
            this.Loaded += MainWindow_LoadedAsync;
        }

        private void TxtForestName_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Select the AD forest name easily
            txtForestName.SelectAll();
        }

        private async void MainWindow_LoadedAsync(object sender, RoutedEventArgs e)
        {
            try
            {
                // Zoom the UI
                pnlMain.LayoutTransform = new ScaleTransform(1.2, 1.2);
            }
            catch 
            {
                // Forget if invalid input
            }

            try
            {
                this.Cursor = System.Windows.Input.Cursors.Wait;

                // The lookup runs off the UI thread so the window stays responsive. The Forest
                // object is disposed right after its name is read.
                using (var oForest = await Task.Run(() => Forest.GetCurrentForest()))
                    txtForestName.Text = oForest.Name;
                txtForestName.IsEnabled = true;
                txtForestName.FontStyle = FontStyles.Normal;
                btnCopy.IsEnabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Warning);

                this.Close();
            }
            // The catch does not rethrow, so this line runs after both success and failure and
            // resets the wait cursor.
            this.Cursor = System.Windows.Input.Cursors.Arrow;
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnCopy_Click(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(txtForestName.Text);
        }
    }
}
