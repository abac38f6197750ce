/*
 * A base for dialog view models. CloseView raises Close with the dialog result for whatever view
 * subscribed, and OnPropertyChanged raises PropertyChanged with the calling property's name filled
 * in.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SoldeNor.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base
{
    /// <summary>A dialog's view model: it closes its view with a result</summary>
    public abstract class ViewModelBaseForDetails : INotifyPropertyChanged
    {
        public event Action<bool> Close;

        public event PropertyChangedEventHandler PropertyChanged;

        public void CloseView(bool result)
        {
            // With no subscriber, closing does nothing.
            Close?.Invoke(result);
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
