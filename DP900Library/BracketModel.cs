/*
 * Holds one row of the Bracket table for Dapper.Contrib: a racer and car placed in a lane of a
 * numbered race and round, plus result fields.
 */
using Dapper.Contrib.Extensions;

namespace DP900Library
{
    /// <summary>
    /// Dapper.Contrib uses this table name in its generated SQL instead of one derived from the
    /// class name.
    /// </summary>
    [Dapper.Contrib.Extensions.Table("Bracket")]
    public class BracketModel
    {
        /// <summary>
        /// Dapper.Contrib treats a property named Id as the key by convention.
        /// </summary>
        public long Id { get; set; }
        public int TournementId { get; set; }
        public int Round { get; set; }
        public int RaceNum { get; set; }
        public int Lane { get; set; }
        public long RacerId { get; set; }
        public long CarId { get; set; }
        public string Num { get; set; }
        public string Name { get; set; }
        public bool IsPaired { get; set; }
        public bool IsRaced { get; set; }
        public int Win { get; set; }
        public bool Bye { get; set; }
        public bool IsBuyBack { get; set; }
        public decimal RT { get; set; }
        public decimal ET { get; set; }
    }
}
