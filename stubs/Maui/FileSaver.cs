// Stand-in for CommunityToolkit.Maui.Storage's file saver off the phone: the save screen is the
// terminal, which names the file and reads the folder to write it to.
namespace CommunityToolkit.Maui.Storage
{
    public interface IFileSaver
    {
        Task<FileSaverResult> SaveAsync(string fileName, Stream stream, CancellationToken cancellationToken);
    }

    public static class FileSaver
    {
        public static IFileSaver Default { get; } = new TerminalFileSaver();

        /// <summary>
        /// Prints the file name, reads a folder from standard input and writes the stream there; an
        /// empty line or the end of input cancels.
        /// </summary>
        sealed class TerminalFileSaver : IFileSaver
        {
            public async Task<FileSaverResult> SaveAsync(string fileName, Stream stream, CancellationToken cancellationToken)
            {
                Console.WriteLine($"Save {fileName}: type a folder (an empty line cancels)");
                string? folder = await Console.In.ReadLineAsync(cancellationToken);
                if (string.IsNullOrWhiteSpace(folder))
                {
                    return new FileSaverResult(null, new OperationCanceledException("The save was cancelled."));
                }
                try
                {
                    string path = Path.Combine(folder.Trim(), fileName);
                    await using var file = File.Create(path);
                    await stream.CopyToAsync(file, cancellationToken);
                    return new FileSaverResult(path, null);
                }
                catch (Exception e)
                {
                    return new FileSaverResult(null, e);
                }
            }
        }
    }

    public record FileSaverResult(string? FilePath, Exception? Exception)
    {
        public void EnsureSuccess()
        {
            if (Exception != null)
            {
                throw Exception;
            }
        }
    }
}
