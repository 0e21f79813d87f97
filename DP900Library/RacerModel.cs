/*
 * Dapper.Contrib record for the Racer table holding bib, name, email and bracket flag, plus a
 * count kept out of the table.
 */
using Dapper.Contrib.Extensions;

namespace DP900Library
{
    [Table("Racer")]
    public class RacerModel
    {
        [Key]
        public long id { get; set; }
        public string Bib { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public bool IsBracket { get; set; } = false;

        [Computed]
        public int CarsInBracket { get; set; } = 0;
    }
}
