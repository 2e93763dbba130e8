/*
 * Settings for one Var: Format, Echo and Offset values.
 */
namespace MauiApp1.Models
{
    public class Params
    {
        public string Format { get; set; }
        public string Echo { get; set; }
        public ulong Offset { get; set; }
    }
}
