using CommunityToolkit.Mvvm.Messaging.Messages;

namespace MauiApp1
{
    /// <summary>
    /// A command for the accessibility service: "Add", "Remove" or "Quit", with its match.
    /// </summary>
    public class AcServiceMessage : ValueChangedMessage<(string, Models.Match)>
    {
        public AcServiceMessage((string, Models.Match) value) : base(value)
        {
        }
    }

    /// <summary>
    /// The global vars for the accessibility service.
    /// </summary>
    public class AcGlobalsMessage : ValueChangedMessage<List<Models.Var>>
    {
        public AcGlobalsMessage(List<Models.Var> value) : base(value)
        {
        }
    }
}
