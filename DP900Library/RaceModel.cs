/*
 * Dapper.Contrib record for the Race table, linking a race number to a run id.
 */
using Dapper.Contrib.Extensions;

namespace DP900Library
{
    [Table("Race")]
    public class RaceModel
    {
        [Key]
        public long id { get; set; }
        public long RaceNum { get; set; }
        public long Runid { get; set; }
    }
}
