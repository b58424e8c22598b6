using System;
using System.Runtime.Serialization;

namespace WelneRo.Framework.Core.Services.Menu
{
    /// <summary>
    /// DTO доступности продукта
    /// </summary>
    [Serializable]
    [DataContract]
    public class Availability
    {
        /// <summary>
        /// Инициализирует экземпляр класса <see cref="Availability"/>
        /// </summary>
        /// <param name="isAvailable">Доступен продукт для заказа?</param>
        /// <param name="description">Описание причины недоступности продукта для заказа</param>
        public Availability(bool isAvailable, string description = null)
        {
            // The setters are private, so values come from this constructor or from data-contract
            // deserialization only.
            IsAvailable = isAvailable;
            Description = description;
        }

        /// <summary>
        /// Инициализирует экземпляр класса <see cref="Availability"/>
        /// </summary>
        protected Availability()
        {
        }

        /// <summary>
        /// Доступен продукт для заказа?
        /// </summary>
        [DataMember]
        public bool IsAvailable { get; private set; }

        /// <summary>
        /// Описание причины недоступности продукта для заказа
        /// </summary>
        [DataMember]
        public string Description { get; private set; }
    }
}
