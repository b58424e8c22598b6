
namespace WelneRo.Mitenex.Platform.Client.Services.Platform.Models
{
    #nullable disable

    /// <summary>
    /// The type of an interaction that the user had with a notification.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Essential Platform Client", "10.9.13.0")]
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::Essential.Interfaces.EnumConstantsGenerator(GeneratorVersion = "10.9.13.0")]
    public static class NotificationReadEventType
    {
        /// <summary>
        /// The user entered the partnering organization app through the notification that was sent.
        /// </summary>
        public const string ReadThroughApp = "ReadThroughApp";

        /// <summary>
        /// The push notification was opened, which initially opened the app.
        /// </summary>
        public const string AppOpenViaPush = "AppOpenViaPush";
    }
}
