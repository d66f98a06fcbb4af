using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace TorreTia.ViewModels;
/// <summary>
/// Base of every view model: the page title and change notification for the bound properties.
/// </summary>
public class BaseViewModel : INotifyPropertyChanged
{
    string title = string.Empty;
    public string Title { get => title; set => SetProperty(ref title, value); }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Stores the value and raises PropertyChanged only when it differs from the current one.
    /// </summary>
    protected bool SetProperty<T>(ref T backingStore, T value, [CallerMemberName] string propertyName = "")
    {
        if (EqualityComparer<T>.Default.Equals(backingStore, value))
            return false;

        backingStore = value;
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        return true;
    }
}
