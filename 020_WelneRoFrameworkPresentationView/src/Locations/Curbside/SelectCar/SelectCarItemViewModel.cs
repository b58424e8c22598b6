/*
 * Wraps one car's make, model and color as a bindable list item. Instances come only from Create,
 * which copies the three values from a Car. Each private setter raises change notifications only
 * when the new value differs under ordinal comparison.
 */
using System;
using FlexiMvvm.ViewModels;
using WelneRo.Framework.Core.Services.Curbside;
using WelneRo.Framework.Resources;

namespace WelneRo.Framework.Presentation.Views.Locations.Curbside.SelectCar
{
    public class SelectCarItemViewModel: ViewModel
    {
        private string make;
        private string model;
        private string color;
        
        /// <summary>
        /// The constructor assigns through the setters. On a fresh instance the fields are null, so
        /// a non-null value raises notifications and a null one raises none, because two nulls
        /// compare equal.
        /// </summary>
        private SelectCarItemViewModel(string make, string model, string color)
        {
            Make = make;
            Model = model;
            Color = color;
        }

        public string Make
        {
            get => make;
            private set
            {
                if (!string.Equals(make, value, StringComparison.Ordinal))
                {
                    make = value;
                    
                    RaisePropertyChanged(() => Make);
                }
            }
        }

        public string Model
        {
            get => model;
            private set
            {
                if (!string.Equals(model, value, StringComparison.Ordinal))
                {
                    model = value;
                    
                    // DescriptionText is built from Model and Color, so their setters also notify
                    // it. Make is not part of the description, and its setter does not notify it.
                    RaisePropertyChanged(() => DescriptionText);
                    RaisePropertyChanged(() => Model);
                }
            }
        }

        public string Color
        {
            get => color;
            private set
            {
                if (!string.Equals(color, value, StringComparison.Ordinal))
                {
                    color = value;
                    
                    RaisePropertyChanged(() => DescriptionText);
                    RaisePropertyChanged(() => Color);
                }
            }
        }

        /// <summary>
        /// Model fills slot {0} and Color fills slot {1} of the resource format. For example, Model
        /// "Civic" and Color "Blue" go into those two places.
        /// </summary>
        public string DescriptionText => string.Format(Strings.SelectCar_Description_Format, Model, Color);
        
        public static SelectCarItemViewModel Create(Car car) => new SelectCarItemViewModel(car.Make, car.Model, car.Color);
    }
}
