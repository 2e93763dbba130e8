// Stand-in for the app's Android accessibility service, which expands the keywords in other apps:
// here it only receives the app's messages and writes each command to the console.
using CommunityToolkit.Mvvm.Messaging;

namespace MauiApp1
{
    public class AcService : IRecipient<AcServiceMessage>, IRecipient<AcGlobalsMessage>
    {
        public AcService()
        {
            WeakReferenceMessenger.Default.RegisterAll(this);
        }

        public void Receive(AcServiceMessage message)
        {
            var (cmd, match) = message.Value;
            Console.WriteLine($"[accessibility service] {cmd} {match?.Trigger}".TrimEnd());
        }

        public void Receive(AcGlobalsMessage message)
        {
            Console.WriteLine($"[accessibility service] {message.Value.Count} globals");
        }
    }
}
