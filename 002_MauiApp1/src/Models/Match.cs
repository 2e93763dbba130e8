namespace MauiApp1.Models
{
    /// <summary>
    /// One keyword: the trigger typed, the text that replaces it and the espanso vars it uses.
    /// </summary>
    public class Match
    {
        public Match()
        {
        }

        /// <summary>
        /// Copies Trigger and Replace; the copy gets its own list of the same Vars.
        /// </summary>
        public Match(Match other)
        {
            Trigger = other.Trigger;
            Replace = other.Replace;
            Vars = new List<Var>(other.Vars);
        }

        public string Trigger { get; set; }
        public string Replace { get; set; }
        public List<Var> Vars { get; set; }
    }
}
