/*
 * Hosts the main layout view and follows its MainWindowViewModel. It moves its PropertyChanged
 * subscription from the old DataContext to the new one, resizes and maximizes on CaseViewable
 * changes, and tells the view model when the window returns to normal state.
 */
using System;
using System.Windows;
using Zaldaro.Ief.Examine;

namespace Zaldaro.IEF.Examine
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Preferred height for a window containing a case view.
        /// </summary>
        private const Double PREFERRED_HEIGHT = 1010;

        /// <summary>
        /// Preferred width for a window containing a case view.
        /// </summary>
        private const Double PREFERRED_WIDTH = 1600;

        public MainWindow()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }

        internal Zaldaro.Views.Wpf.MainLayoutView MainLayoutView { get { return MainLayoutViewPanel; } }

        #region Resize After Loading Case

        /// <summary>
        /// Unsubscribing from the old view model stops a replaced view model from still resizing
        /// this window. A DataContext of any other type is ignored.
        /// </summary>
        private void OnDataContextChanged(Object sender, DependencyPropertyChangedEventArgs e)
        {
            if (e.OldValue is MainWindowViewModel)
            {
                (e.OldValue as MainWindowViewModel).PropertyChanged -= OnPropertyChanged;
            }

            if (e.NewValue is MainWindowViewModel)
            {
                (e.NewValue as MainWindowViewModel).PropertyChanged += OnPropertyChanged;
            }
        }

        private void OnPropertyChanged(Object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Runs on every CaseViewable notification, whatever its new value. Height and Width
            // are set before maximizing so that the window restores to 1600 by 1010 when the user
            // leaves the maximized state.
            if (e.PropertyName.Equals("CaseViewable"))
            {
                Height = PREFERRED_HEIGHT;
                Width = PREFERRED_WIDTH;
                WindowState = WindowState.Maximized;
            }
        }

        #endregion

        #region MainWindow State Changed
        private void MainWindow_OnStateChanged(object sender, EventArgs e)
        {
            // Only a change to Normal notifies the view model; minimizing and maximizing do not.
            if (WindowState == WindowState.Normal && DataContext is MainWindowViewModel)
            {
                (DataContext as MainWindowViewModel).OnRestored();
            }
        }
        #endregion
    }
}
