// Plain stand-in for MessageBoxManager, the outside helper that renames the buttons of the message boxes shown
// between Register() and Unregister() through a Windows message hook. Mono has no such hook: the captions are
// kept and the boxes keep Mono's own captions.
namespace ZaldaNor
{
    public static class MessageBoxManager
    {
        public static string OK { get; set; } = "OK";
        public static string Yes { get; set; } = "Yes";
        public static string No { get; set; } = "No";

        public static void Register() { }
        public static void Unregister() { }
    }
}
