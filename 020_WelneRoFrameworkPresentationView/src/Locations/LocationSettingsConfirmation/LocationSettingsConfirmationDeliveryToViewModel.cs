/*
 * Two bindable texts, a title and a description, for the "delivery to" block of the confirmation
 * screen, changed only through SetInfo; each private setter raises a notification only on an
 * ordinal change.
 */
using System;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationSettingsConfirmation
{
	public class LocationSettingsConfirmationDeliveryToViewModel : ViewModel
	{
		public string TitleText
		{
			get => _titleText;
			private set
			{
				if (string.Equals(_titleText, value, StringComparison.Ordinal))
				{
					return;
				}

				_titleText = value;
				RaisePropertyChanged(nameof(TitleText));
			}
		}

		public string DescriptionText
		{
			get => _descriptionText;
			private set
			{
				if (string.Equals(_descriptionText, value, StringComparison.Ordinal))
				{
					return;
				}

				_descriptionText = value;
				RaisePropertyChanged(nameof(DescriptionText));
			}
		}

		private string _titleText;
		private string _descriptionText;

		/// <summary>
		/// Both properties are set in one call, so a view sees at most two notifications, title
		/// first, and none for values that did not change.
		/// </summary>
		public void SetInfo(string titleText, string descriptionText)
		{
			TitleText = titleText;
			DescriptionText = descriptionText;
		}
	}
}
