/*
 * One labelled row of an order total whose amount text is pushed in later through UpdateAmount. A
 * row built with an info command also reports HasInfo as true.
 */
using System;
using FlexiMvvm.Commands;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Ordering.OrderTotal.Views;

public sealed class OrderTotalItemViewModel : ViewModel
{
    public string Name { get; }

    /// <summary>
    /// Starts empty, so the row shows no amount until UpdateAmount is called.
    /// </summary>
    private string _amountText = string.Empty;

    public string AmountText
    {
        get => _amountText;
        private set
        {
            if (string.Equals(_amountText, value, StringComparison.Ordinal))
                return;

            _amountText = value;
            RaisePropertyChanged();
        }
    }

    public bool HasInfo { get; }

    /// <summary>
    /// Rows built without an info command keep this command, whose action does nothing.
    /// </summary>
    public Command ShowInfoCommand { get; } = new RelayCommand(nameof(ShowInfoCommand), () => { }, null);

    public OrderTotalItemViewModel(string name)
    {
        if (name == null)
            throw new ArgumentNullException(nameof(name));

        Name = name;
    }

    public OrderTotalItemViewModel(string name, Command showInfoCommand)
        : this(name)
    {
        if (showInfoCommand is null)
            throw new ArgumentNullException(nameof(showInfoCommand));

        ShowInfoCommand = showInfoCommand;

        HasInfo = true;
    }

    public void UpdateAmount(string amountText)
    {
        if (amountText == null)
            throw new ArgumentNullException(nameof(amountText));

        // Calling UpdateAmount twice with the same text raises PropertyChanged only on the first
        // call.
        AmountText = amountText;
    }
}
