// Stand-in for FlexiMvvm (FlexiMvvm.Validation), written from the project's calls.
using System;
using System.Linq;
using FlexiMvvm.Collections;
using FlexiMvvm.ViewModels;
using FluentValidation;

namespace FlexiMvvm.Validation
{
    /// <summary>
    /// A view model that shows validation messages: one message per property name.
    /// </summary>
    public interface IValidatableViewModel : IViewModel
    {
        ObservableDictionary<string, string> Errors { get; }
    }

    public interface IViewModelValidator<in TViewModel>
        where TViewModel : IValidatableViewModel
    {
        bool Validate(TViewModel viewModel);
    }

    /// <summary>
    /// Runs the given validator and puts the first message of every failing property into the view
    /// model's <see cref="IValidatableViewModel.Errors"/>; properties that pass lose their message.
    /// </summary>
    public class ViewModelValidator<TViewModel> : IViewModelValidator<TViewModel>
        where TViewModel : IValidatableViewModel
    {
        private readonly IValidator<TViewModel> _validator;

        public ViewModelValidator(IValidator<TViewModel> validator)
        {
            _validator = validator ?? throw new ArgumentNullException(nameof(validator));
        }

        public bool Validate(TViewModel viewModel)
        {
            if (viewModel == null)
            {
                throw new ArgumentNullException(nameof(viewModel));
            }

            var result = _validator.Validate(viewModel);
            var messages = result.Errors
                .GroupBy(failure => failure.PropertyName)
                .ToDictionary(group => group.Key, group => group.First().ErrorMessage);

            foreach (var propertyName in viewModel.Errors.Keys.ToList())
            {
                if (!messages.ContainsKey(propertyName))
                {
                    viewModel.Errors.Remove(propertyName);
                }
            }

            foreach (var message in messages)
            {
                viewModel.Errors[message.Key] = message.Value;
            }

            return result.IsValid;
        }
    }
}
