/*
 * Stores an AccountParameters value in the inherited Bundle as a serialized string, keyed by the
 * property's name.
 */
using WelneRo.ZalnoRel.Application.Utils;
using WelneRo.ZalnoRel.Presentation.ViewModels.Account;
using FlexiMvvm.ViewModels;

namespace WelneRo.ZalnoRel.Presentation.ViewModels.Home {
    public class HomeParameters : Parameters {
        /// <summary>
        /// Each read deserializes the stored string again instead of keeping an object, and each
        /// write replaces the string.
        /// </summary>
        public AccountParameters AccountParameters { get => Serializer.Deserialize<AccountParameters>(Bundle.GetString(null, nameof(AccountParameters))); set => Bundle.SetString(Serializer.Serialize(value), nameof(AccountParameters)); }
    }
}
