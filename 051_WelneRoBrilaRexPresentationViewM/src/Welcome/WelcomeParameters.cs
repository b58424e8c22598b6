/*
 * Carries optional account-creation arguments into Welcome, stored as one serialized string in the
 * Bundle under the property's name.
 */
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Infrastructure.Utils;
using WelneRo.BrilaRex.Presentation.ViewModels.CreateAccount;

namespace WelneRo.BrilaRex.Presentation.ViewModels.Welcome
{
	public class WelcomeParameters : Parameters
	{
		public CreateAccountParameters? CreateAccountParameters
		{
			get => Serializer.Deserialize<CreateAccountParameters?>(Bundle.GetString(key: nameof(CreateAccountParameters)));
			set => Bundle.SetString(Serializer.Serialize(value), nameof(CreateAccountParameters));
		}
	}
}
