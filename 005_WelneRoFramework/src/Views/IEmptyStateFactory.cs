/*
 * Builds a maintenance empty-state view model with description and refresh command.
 */
using FlexiMvvm.Commands;

namespace WelneRo.Framework.Views
{
    public interface IEmptyStateFactory
    {
        EmptyStateViewModel CreateMaintenanceEmptyState(string description, Command refreshCommand);
    }
}
