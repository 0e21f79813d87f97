/*
 * Dapper.Contrib maps this class to the Car table, with id as key, holding a racer link, number,
 * name, dial-in and bracket flag.
 */
using Dapper.Contrib.Extensions;

namespace DP900Library
{
    [Table("Car")]
    public class CarModel
    {
        [Key]
        public long id { get; set; }
        public long Racerid { get; set; }
        public string Num { get; set; }
        public string Name { get; set; }
        public decimal Dialin { get; set; }
        public bool IsBracket { get; set; } = false;
    }
}
