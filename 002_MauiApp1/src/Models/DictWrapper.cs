namespace MauiApp1.Models
{
    /// <summary>
    /// A whole config; the property names are the keys of the JSON export and of espanso's YAML.
    /// </summary>
    public class DictWrapper
    {
        public List<Match> matches { get; set; }
        public List<Var> global_vars { get; set; }
    }
}
