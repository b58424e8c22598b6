/*
 * Data for a two-choice prompt: a title, a description, a label for each option, and a command
 * that receives which Option was picked. Properties are set only in the constructor, so an
 * instance does not change after creation.
 */
using FlexiMvvm.Commands;

namespace WelneRo.ZalnoRel.Presentation.Shared
{
    public class RequestUserActionInteraction
    {
        public RequestUserActionInteraction(string title,
                                            string description,
                                            Command<Option> optionsCommand,
                                            string firstOptionText,
                                            string secondOptionText)
        {
            Title = title;
            Description = description;
            OptionsCommand = optionsCommand;
            FirstOptionText = firstOptionText;
            SecondOptionText = secondOptionText;
        }

        /// <summary>
        /// The values pair with FirstOptionText and SecondOptionText.
        /// </summary>
        public enum Option
        {
            FirstOption,
            SecondOption
        }

        public string Title { get; private set; }

        public string Description { get; private set; }

        public Command<Option> OptionsCommand { get; private set; }

        public string FirstOptionText { get; private set; }

        public string SecondOptionText { get; private set; }
    }
}
