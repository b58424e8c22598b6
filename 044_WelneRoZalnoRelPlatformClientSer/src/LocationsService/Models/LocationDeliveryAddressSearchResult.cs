namespace WelneRo.ZalnoRel.Platform.Client.Services.LocationsService.Models
{
    using Newtonsoft.Json;

}
