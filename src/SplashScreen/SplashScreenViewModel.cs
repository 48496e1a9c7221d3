/*
 * Holds the splash screen's fixed maximum, its formatted window title, and two values that raise
 * change notifications for binding: a progress count and a flag.
 */
using System;
using GalaSoft.MvvmLight.Command;
using Zaldaro.Application.RegistryViewer;
using Zaldaro.Contracts;
using Zaldaro.Controls.ViewModels;
using Zaldaro.Localization;

namespace Zaldaro.IEF.Examine.SplashScreen
{
    internal sealed class SplashScreenViewModel : PropertyNotifier
    {
        private int _progress;
        private bool _isCyber;

        /// <summary>
        /// The title is built from a localized format string, with the version as its only
        /// argument. Progress starts at zero and the flag starts at false.
        /// </summary>
        public SplashScreenViewModel(int maxValue, string examineVersion)
        {
            MaxValue = maxValue;
            WindowTitle = string.Format(ExamineStrings.Global_Title_ProductName, examineVersion);
            _progress = 0;
            _isCyber = false;
        }

        public int MaxValue { get; }
        public string WindowTitle { get; }
        public bool IsCyber
        {
            get
            {
                return _isCyber;
            }
            set
            {
                // Returning early on an equal value means no notification is raised when nothing
                // changed. Progress below follows the same rule.
                if (value == _isCyber) return;
                _isCyber = value;
                NotifyPropertyChanged(nameof(IsCyber));
            }
        }
        public int Progress 
        { 
            get
            {
                return _progress;
            }
            set
            {
                if (value == _progress) return;
                _progress = value;
                NotifyPropertyChanged(nameof(Progress));
            }
        }
    }
}
