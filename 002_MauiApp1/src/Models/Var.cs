namespace MauiApp1.Models
{
    /// <summary>
    /// An espanso variable: its name, its type (echo, date, clipboard, random, ...) and its params.
    /// </summary>
    public class Var
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public Params Params { get; set; }
    }
}
