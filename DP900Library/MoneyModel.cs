/*
 * Holds per-racer counts of cars and buy-backs alongside cost amounts; it contains no logic.
 */
namespace DP900Library
{
    public class moneyModel
    {
        public long racerId { get; set; }
        public int numberOfCars { get; set; }
        public int numberOfBuyBacks { get; set; }
        public decimal cost { get; set; }
        public decimal BuyBackCost { get; set; }
        public decimal CarCost { get; set; }
    }
}
