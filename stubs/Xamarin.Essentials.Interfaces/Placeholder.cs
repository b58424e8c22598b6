namespace Xamarin.Essentials.Interfaces { }
