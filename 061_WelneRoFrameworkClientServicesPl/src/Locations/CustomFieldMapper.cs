/*
 * Copies a custom field's Name and Data between the platform ICustomField shape and the framework
 * CustomField.
 */
using WelneRo.Framework.Core.Services.Locations;

namespace WelneRo.Framework.Client.Services.Platform.Locations
{
    public static class CustomFieldMapper
    {
        public static CustomField? ToFramework(this ICustomField? customField)
        {
            return customField != null ? new CustomField { Name = customField.Name, Data = customField.Data } : null;
        }

        /// <summary>
        /// This direction has no null check, so a null customField throws NullReferenceException
        /// when Name is read.
        /// </summary>
        public static TCustomField ToPlatform<TCustomField>(this ICustomField customField)
            where TCustomField : ICustomField, new()
        {
            return new TCustomField { Name = customField.Name, Data = customField.Data };
        }
    }
}
