/*
 * The "delivery from" block of a location settings confirmation screen keeps a header, a
 * description, an open/closed flag, an open-state text and an open-time text as bindable
 * properties. Code outside the class can only change them through SetHeader and SetInfo. The
 * header is set on its own and the other four are set together. Each setter raises a property
 * change notification only when the new value differs from the old one, using ordinal comparison
 * for strings.
 */
using System;
using FlexiMvvm.ViewModels;

namespace WelneRo.Framework.Presentation.Views.Locations.LocationSettingsConfirmation
{
	public class LocationSettingsConfirmationDeliveryFromViewModel : ViewModel
	{
		public string Header
		{
			get => _header;
			private set
			{
				// Ordinal comparison means a case-only change such as "Open" to "open" still
				// raises a notification, while an equal value, including null replacing null,
				// returns without one.
				if (string.Equals(_header, value, StringComparison.Ordinal))
				{
					return;
				}

				_header = value;
				RaisePropertyChanged(nameof(Header));
			}
		}

		public string Description
		{
			get => _description;
			private set
			{
				if (string.Equals(_description, value, StringComparison.Ordinal))
				{
					return;
				}

				_description = value;
				RaisePropertyChanged(nameof(Description));
			}
		}

		public bool OpenStatus
		{
			get => _isOpen;
			private set
			{
				if (_isOpen == value)
				{
					return;
				}

				_isOpen = value;
				RaisePropertyChanged(nameof(OpenStatus));
			}
		}

		public string OpenState
		{
			get => _openState;
			private set
			{
				if (string.Equals(_openState, value, StringComparison.Ordinal))
				{
					return;
				}

				_openState = value;
				RaisePropertyChanged(nameof(OpenState));
			}
		}

		public string OpenTime
		{
			get => _openTime;
			private set
			{
				if (string.Equals(_openTime, value, StringComparison.Ordinal))
				{
					return;
				}

				_openTime = value;
				RaisePropertyChanged(nameof(OpenTime));
			}
		}

		private string _header;
		private string _description;
		/// <summary>
		/// Backing field for OpenStatus, whose name differs from the field's.
		/// </summary>
		private bool _isOpen;
		private string _openState;
		private string _openTime;

		public void SetHeader(string header)
		{
			Header = header;
		}

		/// <summary>
		/// Assigns in the order Description, OpenState, OpenStatus, OpenTime, and each raises its
		/// own notification if it changed, so repeating a call with the same four values raises
		/// nothing.
		/// </summary>
		public void SetInfo(string description, string openState, bool openStatus, string openTime)
		{
			Description = description;
			OpenState = openState;
			OpenStatus = openStatus;
			OpenTime = openTime;
		}
	}
}
